using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zentador.Tests
{
    public class ReportTests
    {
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
            var preview = new PreviewPrintController();
            w.Get<PrintDocument>("printDocument1").PrintController = preview;
            w.Click("button5");
            return preview.GetPreviewPageInfo().Length;
        }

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
                Assert.Same(w.Get<PrintDocument>("printDocument1"), preview.Document);
                preview.Refresh();
                Application.DoEvents();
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
                w.Call("openfile", System.IO.Path.Combine(dir.Path, "trace0.sor"));
                DataTable table = w.Get<Fiber.SorData>("sorData").UITable;
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal(new object[] { "3", "End", "0.015", "0.500", "-30.000", "0.340", "0.620" }, table.Rows[2].ItemArray);
                Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), ((DateTime)w.Call("IntToTime", "1700000000")).ToUniversalTime());
            }
        }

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
                    w.Get<CheckBox>("checkBox3").Checked = perPage != "radioButton3";
                    Assert.True(Print(w) > 0);
                }
            }
        }

        [Fact]
        public void LeftMarginIsAskedAndKept()
        {
            using (var w = new Window())
            {
                Window.Answer<Form>(box =>
                {
                    box.Controls.OfType<TextBox>().Single().Text = "40";
                    box.AcceptButton.PerformClick();
                });
                w.Get<ToolStripMenuItem>("页边距设置ToolStripMenuItem").PerformClick();

                Assert.Equal(40, w.Get<int>("leftMargins"));
                Fiber.Properties.Settings.Default.Reload();
                Assert.Equal("40", Fiber.Properties.Settings.Default.leftMargins);
                Fiber.Properties.Settings.Default.leftMargins = "0";
                Fiber.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void PrintSetupSetsTheDocumentsPage()
        {
            using (var w = new Window())
            {
                Window.Answer<Form>(box =>
                {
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
    }
}
