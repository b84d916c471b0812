/*
 * Tests the report window end to end: it builds folders of default traces, selects them through
 * the folder tree and the add button, then prints into an in-memory preview controller to count
 * pages. A dialog a click will open is answered by a Window.Answer timer started before that
 * click. One test runs the whole program twice in a second AppDomain to check that a left margin
 * set through the menu survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace zentador.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Writes count identical default traces named trace0.sor, trace1.sor and so on; the caller
        /// disposes the folder.
        /// </summary>
        static TempFolder Traces(int count)
        {
            var dir = new TempFolder();
            for (int i = 0; i < count; i++)
                new SorFile().Save(dir.Path, "trace" + i + ".sor");
            return dir;
        }

        /// <summary>
        /// Prints all pages into a preview, as the "print" button does, and counts them.
        /// </summary>
        static int Print(Window w)
        {
            // PreviewPrintController renders pages in memory instead of on a printer, and
            // GetPreviewPageInfo has one entry per page.
            var preview = new PreviewPrintController();
            w.Get<PrintDocument>("printDocument1").PrintController = preview;
            w.Click("button5");
            return preview.GetPreviewPageInfo().Length;
        }

        /// <summary>
        /// Seven traces at one, two, four or six per page give 7, ceil(7/2)=4, ceil(7/4)=2 and
        /// ceil(7/6)=2 pages.
        /// </summary>
        [Theory]
        [InlineData("radioButton1", 7)]
        [InlineData("radioButton2", 4)]
        [InlineData("radioButton3", 2)]
        [InlineData("radioButton4", 2)]
        public void PrintGivesEveryPage(string perPage, int pages)
        {
            using (var dir = Traces(7))
            using (var w = new Window())
            {
                w.Get<RadioButton>(perPage).Checked = true;
                w.Select(dir.Path);
                Assert.Equal(pages, Print(w));
                // A second print must give the same count, so printing starts again from the first
                // trace each time.
                Assert.Equal(pages, Print(w));
            }
        }

        [Fact]
        public void PreviewInTheWindowDrawsTheFirstPage()
        {
            using (var dir = Traces(3))
            using (var w = new Window())
            {
                w.Get<RadioButton>("radioButton1").Checked = true;
                w.Select(dir.Path);
                PrintPreviewControl preview = w.Get<PrintPreviewControl>("printPreviewControl1");
                // The in-window preview shows the same PrintDocument that the print button uses.
                Assert.Same(w.Get<PrintDocument>("printDocument1"), preview.Document);
                preview.Refresh();
                Application.DoEvents();
                // After the in-window draw, the test expects yulan_1 false and file_printed_num
                // back at 0.
                Assert.False(w.Get<bool>("yulan_1"));
                Assert.Equal(0, w.Get<int>("file_printed_num"));
            }
        }

        [Fact]
        public void OpenFileGivesOneRowPerEvent()
        {
            using (var dir = Traces(1))
            using (var w = new Window())
            {
                // Calls openfile directly, without going through the file lists.
                w.Call("openfile", System.IO.Path.Combine(dir.Path, "trace0.sor"));
                DataTable table = w.Get<Fiber.SorData>("sorData").UITable;
                Assert.Equal(3, table.Rows.Count);
                // The third default event's raw values, divided by 1000: loss 500 gives 0.500,
                // reflectance -30000 gives -30.000, attenuation 340 gives 0.340, and cumulative
                // 620 gives 0.620.
                Assert.Equal(new object[] { "3", "End", "0.015", "0.500", "-30.000", "0.340", "0.620" }, table.Rows[2].ItemArray);
                // IntToTime takes the seconds count from SorFile.Time, and the test compares the
                // result in UTC.
                Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), ((DateTime)w.Call("IntToTime", "1700000000")).ToUniversalTime());
            }
        }

        /// <summary>
        /// Three traces count on from the box: "5" gives 5+3=8, while empty or non-numeric text
        /// counts from 1 and gives 1+3=4.
        /// </summary>
        [Theory]
        [InlineData("5", 8)]
        [InlineData("", 4)]
        [InlineData("x", 4)]
        public void FiberNumbersCountUpFromTheFiberIdBox(string fiberId, int next)
        {
            using (var dir = Traces(3))
            using (var w = new Window())
            {
                w.Get<TextBox>("textBox9").Text = fiberId;
                w.Select(dir.Path);
                Print(w);
                Assert.Equal(next, w.Get<int>("guangxianxinhao"));
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void EachLanguageDrawsEveryLayout(int language)
        {
            using (var dir = Traces(3))
            using (var w = new Window(language))
            {
                w.Select(dir.Path);
                foreach (string perPage in new[] { "radioButton1", "radioButton2", "radioButton3", "radioButton4" })
                {
                    w.Get<RadioButton>(perPage).Checked = true;
                    // checkBox3 is cleared only for the radioButton3 layout and is checked for the
                    // others.
                    w.Get<CheckBox>("checkBox3").Checked = perPage != "radioButton3";
                    Assert.True(Print(w) > 0);
                }
            }
        }

        /// <summary>
        /// Starts zentador.exe as its own program, in a new domain of this process, sets the left
        /// margin through the menu when one is given, closes the window and answers its margin.
        /// </summary>
        static int RunProgram(string margin)
        {
            // The domain uses the exe's folder as its base and the exe's config file, so settings
            // load as they would in a normal start.
            string exe = typeof(Form3).Assembly.Location;
            AppDomain program = AppDomain.CreateDomain("zentador", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" });
            try
            {
                // SetData passes the margin into the other domain; null means the menu is left
                // alone.
                program.SetData("margin", margin);
                // DoCallBack hooks Idle inside the new domain before ExecuteAssembly, so
                // SetTheMargin runs once the program's message loop is idle.
                program.DoCallBack(WaitForTheWindow);
                // Blocks until the program's Main returns, which happens after SetTheMargin closes
                // the window.
                program.ExecuteAssembly(exe, new[] { "0" });
                return (int)program.GetData("kept");
            }
            finally
            {
                // Unloading in finally drops the domain even when a step throws.
                AppDomain.Unload(program);
            }
        }

        static void WaitForTheWindow()
        {
            Application.Idle += SetTheMargin;
        }

        static void SetTheMargin(object sender, EventArgs e)
        {
            // Idle fires again and again, so the handler unhooks itself at once to run only one
            // time.
            Application.Idle -= SetTheMargin;
            // Single throws unless exactly one Form3 is open.
            var w = new Window(Application.OpenForms.OfType<Form3>().Single());
            string margin = (string)AppDomain.CurrentDomain.GetData("margin");
            if (margin != null)
            {
                // Started before the click, because the menu opens a modal dialog; that dialog
                // must hold exactly one TextBox.
                Window.Answer<Form>(box =>
                {
                    box.Controls.OfType<TextBox>().Single().Text = margin;
                    box.AcceptButton.PerformClick();
                });
                w.Get<ToolStripMenuItem>("页边距设置ToolStripMenuItem").PerformClick();
            }
            // Read after the dialog is gone and handed back to RunProgram through the domain data.
            AppDomain.CurrentDomain.SetData("kept", w.Get<int>("leftMargins"));
            w.Form.Close();
        }

        [Fact]
        public void LeftMarginIsAskedAndKeptForTheNextStart()
        {
            // The value changes from run to run, so passing shows the first call stored this value
            // rather than one left from an earlier run.
            int margin = 100 + Environment.TickCount % 100;
            Assert.Equal(margin, RunProgram(margin.ToString()));
            // No menu use this time; getting the same margin means the program saved it and loaded
            // it again at start.
            Assert.Equal(margin, RunProgram(null));
        }

        [Fact]
        public void PrintSetupSetsTheDocumentsPage()
        {
            using (var w = new Window())
            {
                Window.Answer<Form>(box =>
                {
                    // Find with true searches nested containers for the landscape option.
                    box.Controls.Find("radio_landscape", true).OfType<RadioButton>().Single().Checked = true;
                    box.AcceptButton.PerformClick();
                });
                w.Get<ToolStripMenuItem>("打印ToolStripMenuItem").PerformClick();
                Assert.True(w.Get<PrintDocument>("printDocument1").DefaultPageSettings.Landscape);
            }
        }

        [Fact]
        public void PreviewShowsEveryPage()
        {
            using (var dir = Traces(3))
            using (var w = new Window())
            {
                w.Get<RadioButton>("radioButton1").Checked = true;
                w.Select(dir.Path);
                int lastPage = -1;
                // PrintPreviewControl clamps StartPage to the last page, so 99 becomes index 2 for
                // three traces at one per page.
                Window.Answer<PrintPreviewDialog>(box =>
                {
                    box.PrintPreviewControl.StartPage = 99;
                    lastPage = box.PrintPreviewControl.StartPage;
                    box.Close();
                });
                w.Get<ToolStripMenuItem>("打印预览ToolStripMenuItem").PerformClick();
                Assert.Equal(2, lastPage);
            }
        }

        [Fact]
        public void ARefusedFileIsNamedOnceAndLeftOut()
        {
            using (var dir = Traces(2))
            using (var w = new Window())
            {
                // A version outside the accepted window, so ReadSor refuses it.
                new SorFile { Version = 150 }.Save(dir.Path, "old.sor");
                var refused = new List<string>();
                Action<Form> answer = box =>
                {
                    // Records the caption and the message text, the latter read from the message
                    // box form's private field.
                    refused.Add(box.Text + ": " + typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
                        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.AcceptButton.PerformClick();
                };
                w.Get<RadioButton>("radioButton1").Checked = true;
                // Answers every box while the folder is added, then stops when disposed.
                using (Window.Answer(answer, true))
                    w.Select(dir.Path);
                ListView files = w.Get<ListView>("listView1");
                files.SelectedItems.Clear();
                files.Items.Cast<ListViewItem>().Single(i => i.Text == "old.sor").Selected = true;
                using (Window.Answer(answer, true))
                    w.Call("listView1_DoubleClick", w.Form, EventArgs.Empty);

                // One refusal from adding the folder and one from the double-click; the caption is
                // the file name.
                Assert.Equal(new[] { "old.sor: version error", "old.sor: version error" }, refused);
                Assert.Equal(new[] { "trace0.sor", "trace1.sor" }, w.Get<ListView>("listView2").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                // Only the two good traces reach "Selected Files", one page each.
                Assert.Equal(2, Print(w));
            }
        }

        [Fact]
        public void AnEmptySelectionPrintsPreviewsAndExportsNothing()
        {
            using (var w = new Window())
            {
                Assert.Equal(0, Print(w));
                bool asked = false;
                // Any dialog from the preview menu or button4 would set asked.
                using (Window.Answer<Form>(box => { asked = true; box.Close(); }))
                {
                    w.Get<ToolStripMenuItem>("打印预览ToolStripMenuItem").PerformClick();
                    w.Click("button4");
                }
                Assert.False(asked);
            }
        }

        [Fact]
        public void TheWindowsPreviewRedrawsAfterThePreviewDialog()
        {
            using (var dir = Traces(3))
            using (var w = new Window())
            {
                w.Select(dir.Path);
                using (Window.Answer<PrintPreviewDialog>(box => box.Close()))
                    w.Get<ToolStripMenuItem>("打印预览ToolStripMenuItem").PerformClick();
                bool failed = false;
                // Any answerable dialog that appears during the redraw counts as a failure.
                using (Window.Answer<Form>(box => { failed = true; box.AcceptButton.PerformClick(); }))
                {
                    w.Get<RadioButton>("radioButton2").Checked = true;
                    w.Get<PrintPreviewControl>("printPreviewControl1").Refresh();
                    Application.DoEvents();
                }
                Assert.False(failed);
            }
        }

        [Fact]
        public void LayoutButtonsFourAndSixRedrawThePreview()
        {
            using (var dir = Traces(3))
            using (var w = new Window())
            {
                w.Select(dir.Path);
                foreach (string perPage in new[] { "radioButton4", "radioButton3" })
                {
                    RadioButton button = w.Get<RadioButton>(perPage);
                    button.Checked = true;
                    w.Get<PrintPreviewControl>("printPreviewControl1").Refresh();
                    Application.DoEvents();
                    // The counter must equal the number shown on the chosen button.
                    Assert.Equal(int.Parse(button.Text), w.Get<int>("one_page_print_num"));
                }
            }
        }
    }
}
