/*
 * Drives the report window end to end with xUnit and NPOI. Export saves three generated traces in
 * a temporary folder and fills the form. It then answers the save box ahead of time, clicks
 * button4 and reopens the saved workbook. The facts check cell text, picture count and a picture
 * anchor for different languages, per-page choices and switched-off parts.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace zentador.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Selects three traces, clicks "Excel" and saves the workbook where the test says.
        /// </summary>
        static HSSFWorkbook Export(int language, string perPage, bool conditions = true)
        {
            using (var dir = new TempFolder())
            using (var w = new Window(language))
            {
                for (int i = 0; i < 3; i++)
                    new SorFile().Save(dir.Path, "trace" + i + ".sor");
                w.Get<TextBox>("textBox1").Text = "Line 7";
                // The fiber number given here numbers the first sheet; the next sheet counts on
                // from it, so sheet two shows 4.
                w.Get<TextBox>("textBox9").Text = "3";
                w.Get<RadioButton>(perPage).Checked = true;
                w.Get<CheckBox>("checkBox3").Checked = conditions;
                w.Select(dir.Path);
                string path = Path.Combine(dir.Path, "report.xls");
                // The answer is set up before button4 is clicked, so it is ready for the form that
                // click brings up. Single throws unless exactly one combo box is empty.
                Window.Answer<Form>(box =>
                {
                    box.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = path;
                    box.AcceptButton.PerformClick();
                });
                w.Click("button4");
                using (var file = File.OpenRead(path))
                    return new HSSFWorkbook(file);
            }
        }

        static string Text(ISheet sheet, int row, int column)
        {
            // A missing row or cell gives null instead of throwing, which lets the tests assert
            // that a part was left out.
            return sheet.GetRow(row)?.GetCell(column)?.StringCellValue;
        }

        [Fact]
        public void ExcelWritesASheetPerTrace()
        {
            HSSFWorkbook book = Export(1, "radioButton3");
            Assert.Equal(3, book.NumberOfSheets);
            ISheet first = book.GetSheetAt(0), second = book.GetSheetAt(1);
            Assert.Equal("测试报告", Text(first, 0, 0));
            Assert.Equal("工程名称:Line 7", Text(first, 1, 0));
            Assert.Equal("光纤芯号:3", Text(first, 5, 0));
            Assert.StartsWith("文件名称:trace", Text(second, 0, 0));
            Assert.Equal("光纤芯号:4", Text(second, 1, 0));
            Assert.Equal(3, book.GetAllPictures().Count);

            Assert.Equal("测量条件", Text(first, 40, 0));
            Assert.Equal("1550 nm", Text(first, 41, 2));
            Assert.Equal("光标信息", Text(first, 40, 8));
            Assert.Equal("事件列表", Text(first, 48, 0));
            Assert.Equal("累计损耗(dB)", Text(first, 49, 12));
            // Row 52 is read at every second column, from column 0 through column 12.
            Assert.Equal(new[] { "3", "End", "0.015", "0.500", "-30.000", "0.340", "0.620" },
                Enumerable.Range(0, 7).Select(c => Text(first, 52, 2 * c)));
        }

        [Fact]
        public void TwoAPagePutsTheConditionsBesideANarrowerPicture()
        {
            // With two traces a page, the conditions move to row 7, column 10, beside the picture,
            // whose anchor ends at column 9, and row 40 stays empty.
            HSSFWorkbook book = Export(1, "radioButton2");
            ISheet sheet = book.GetSheetAt(0);
            Assert.Equal("测量条件", Text(sheet, 7, 10));
            Assert.Null(Text(sheet, 40, 0));
            var anchor = (HSSFClientAnchor)((HSSFPatriarch)sheet.DrawingPatriarch).Children[0].Anchor;
            Assert.Equal(9, anchor.Col2);
        }

        [Fact]
        public void ExcelLeavesOutAPartSwitchedOffAndFollowsTheLanguage()
        {
            // Language 0 gives English headings; with conditions off, row 40 is empty while the
            // event list still starts at row 48.
            HSSFWorkbook book = Export(0, "radioButton1", conditions: false);
            ISheet sheet = book.GetSheetAt(0);
            Assert.Equal("Report", Text(sheet, 0, 0));
            Assert.Null(Text(sheet, 40, 0));
            Assert.Equal("Event List", Text(sheet, 48, 0));
        }
    }
}
