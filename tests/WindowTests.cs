/*
 * Exercises the report window through the Window test wrapper, which reads controls and fields by
 * name and fires button clicks and handlers. Each test builds a fresh window, and the folder tests
 * use a temporary directory seeded with sample files. The checks cover startup captions and the
 * stored margin, the folder listing, and moving files between the two lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zentador.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartShowsCaptionsAndSavedMargin()
        {
            // Set before the window is built so that the constructor picks up the stored value;
            // Reload afterwards restores the persisted settings for other tests.
            Fiber.Properties.Settings.Default.leftMargins = "25";
            using (var w = new Window(0))
            {
                Assert.Equal("Report Header", w.Get<GroupBox>("groupBox1").Text);
                Assert.Equal("Selected Files", w.Get<Label>("label17").Text);
                Assert.Equal("Left margin setting", w.Get<ToolStripMenuItem>("页边距设置ToolStripMenuItem").Text);
                Assert.Equal("Report", w.Form.Text);
                // The stored string "25" is expected as the integer 25.
                Assert.Equal(25, w.Get<int>("leftMargins"));
            }
            Fiber.Properties.Settings.Default.Reload();
        }

        [Fact]
        public void FolderShowsPathAndItsSorFilesOnly()
        {
            using (var dir = new TempFolder())
            using (var w = new Window())
            {
                new SorFile().Save(dir.Path, "b.sor");
                // The upper-case extension, the text file and the subfolder check that extension
                // matching ignores case and that only files are listed.
                new SorFile().Save(dir.Path, "A.SOR");
                File.WriteAllText(Path.Combine(dir.Path, "notes.txt"), "");
                Directory.CreateDirectory(Path.Combine(dir.Path, "sub"));

                w.OpenFolder(dir.Path);

                Assert.Equal(dir.Path, w.Get<TextBox>("textBox3").Text);
                var files = w.Get<ListView>("listView1").Items.Cast<ListViewItem>();
                // Sorted so that the order the window lists files in does not matter.
                Assert.Equal(new[] { "A.SOR", "b.sor" }, files.Select(i => i.Text).OrderBy(t => t));
                Assert.All(files, i => Assert.Equal(Path.Combine(dir.Path, i.Text), i.ToolTipText));
                Assert.Equal("sub", w.Get<TreeView>("treeView1").SelectedNode.Nodes[0].Text);
            }
        }

        [Fact]
        public void SelectionButtonsAddRemoveAndClear()
        {
            using (var dir = new TempFolder())
            using (var w = new Window())
            {
                new SorFile().Save(dir.Path, "1.sor");
                new SorFile().Save(dir.Path, "2.sor");
                w.OpenFolder(dir.Path);
                ListView files = w.Get<ListView>("listView1"), chosen = w.Get<ListView>("listView2");

                w.Click("button11");
                Assert.Equal(2, chosen.Items.Count);
                w.Click("button3");
                Assert.Empty(chosen.Items);

                files.SelectedItems.Clear();
                files.Items[0].Selected = true;
                w.Click("button1");
                // A second click with the same selection must not add a duplicate.
                w.Click("button1");
                Assert.Single(chosen.Items);

                files.SelectedItems.Clear();
                files.Items[1].Selected = true;
                w.Call("listView1_DoubleClick", w.Form, System.EventArgs.Empty);
                Assert.Equal(2, chosen.Items.Count);
                // The double-clicked file is appended after the first and keeps its full-path
                // tooltip.
                Assert.Equal(files.Items[1].ToolTipText, chosen.Items[1].ToolTipText);

                chosen.Items[0].Selected = true;
                // Removing the first chosen entry leaves only the second file.
                w.Click("button2");
                Assert.Equal(new[] { files.Items[1].Text }, chosen.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}
