/*
 * Writes the header block of a report page into sheet_pic, placing every cell relative to the row
 * offset hang_start and the column offset lie_start. WinZhi.Languae_selected picks the label
 * language: 0 English, 1 simplified Chinese, 2 Russian, 3 traditional Chinese, 4 Portuguese; any
 * other value writes nothing. p1_first_ chooses a six-row header or a two-row header. one_p_num_
 * of 4 or 6 widens the first four rows of the six-row header from 13 to 27 columns. Each row goes
 * through the same steps: set its height, create and style its cells, merge spans, then write text
 * into each span's first cell.
 */
using NPOI.HSSF.UserModel;
using System;
using System.IO;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace zentador
{
    partial class npoi_print_excel
    {
        /// <summary>
        /// 打印文件
        /// </summary>
        public void print_part1()
        {
            // Value 1 gives simplified Chinese labels. The five language tests are separate if
            // statements, not an else-if chain. Each compares against a different constant and no
            // block changes Languae_selected, so at most one block runs per call, and none runs
            // for values outside 0 to 4.
            if (WinZhi.Languae_selected == 1)
            {
                #region 中文
                // When p1_first_ is true, six header rows are written (hang_start to
                // hang_start+5); otherwise only two rows (file name, then fiber number and, with
                // BiaoTi.hasTime, time) are written at hang_start. Callers that place content below
                // the header need to skip the matching number of rows.
                if (p1_first_)
                {
                    // one_p_num_ equal to 4 or 6 selects the wide layout, where rows one to four
                    // span offsets 0 to 26, which is 27 columns. Every other value, including 0 or
                    // a negative number, takes the 13-column branch. Example: with lie_start = 1
                    // the wide title covers columns B to AB and the narrow title covers B to N,
                    // since column index 1 is B, 13 is N and 27 is AB.
                    if (one_p_num_ == 4 || one_p_num_ == 6)
                    {
                        #region 合并一个页面4或6个波形
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The height set just above is the title font's point size times 1.1, so a
                        // 16 pt font gives a 17.6 pt row; the product is a double, hence the float
                        // cast. The loop bound is inclusive, so 27 cells are created. Each gets
                        // style_biaoti so that borders and fill show on every cell under the
                        // merge, not only on the top-left one.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        // CellRangeAddress takes first row, last row, first column and last
                        // column, all zero-based and inclusive, so this merges one row across the
                        // 27 styled cells. Excel displays only the value held by a merged region's
                        // top-left cell.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 26 + lie_start));
                        // For that reason the title goes into offset 0. GetRow returns null for a
                        // row that was never created on the sheet, so rows hang_start to
                        // hang_start+5 must exist before this method runs, or these chained calls
                        // throw.
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("测试报告");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        // Rows after the title use style_data and take their height from
                        // font_data. Only the first row of the six-row header is sized and styled
                        // from the title font.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row two is cut at offset 17: offsets 0 to 16 (17 columns) hold the
                        // project name and 17 to 26 (10 columns) hold the date. The two spans
                        // touch but must not overlap, as Excel requires of merged regions.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 17 + lie_start, 26 + lie_start));
                        // Labels are built by plain string concatenation. If project_name_ is
                        // null, C# treats it as an empty string, so the cell shows the label alone
                        // instead of throwing.
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("工程名称:" + project_name_);
                        // The date is written at offset 17, the top-left cell of the right-hand
                        // span. A value put in offsets 18 to 26 would be hidden by the merge.
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(17 + lie_start).SetCellValue("日期：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three reuses the 17/10 split of row two, so the operator sits
                        // directly under the date and the test location under the project name.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 17 + lie_start, 26 + lie_start));
                        // test_position_ and pro_operator_ follow the same null rule as the
                        // project name: a null value leaves only the label text in the cell.
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("测试地点:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(17 + lie_start).SetCellValue("操作者：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        // Row four needs three spans: offsets 0 to 8 (9 columns), 9 to 16 (8
                        // columns) and 17 to 26 (10 columns). The third span starts at offset 17
                        // like the date and operator spans above it, which keeps the right-hand
                        // column aligned down the block.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 17 + lie_start, 26 + lie_start));
                        // Each of the three values goes to the first offset of its span: 0, 9 and
                        // 17. Moving a span boundary means changing both its merge above and the
                        // matching SetCellValue offset here, or the text lands inside a merge and
                        // is hidden.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("光纤种类:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("光缆名称：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(17 + lie_start).SetCellValue("光纤类型：" + fiber_type_);
                        #endregion
                    }
                    else
                    {
                        #region 其他
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // In the narrow layout all four rows span offsets 0 to 12, which is 13
                        // cells from the inclusive loop. Rows five and six use the same width, so
                        // the whole six-row block has one even right edge.
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("测试报告");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("工程名称:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(9 + lie_start).SetCellValue("日期：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three repeats the 9/4 split, which keeps the location under the
                        // project and the operator under the date.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("测试地点:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(9 + lie_start).SetCellValue("操作者：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Three spans in 13 columns: offsets 0 to 4 (5 columns), 5 to 8 (4
                        // columns) and 9 to 12 (4 columns). The boundary after offset 8 matches
                        // rows two and three, so fiber type sits under the date and the operator.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 4 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 5 + lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("光纤种类:" + fiber_sort_);
                        // Values go to offsets 0, 5 and 9, the first cell of each span. These
                        // offsets must change together with the merges above.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(5 + lie_start).SetCellValue("光缆名称：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("光纤类型：" + fiber_type_);
                        #endregion
                    }

                    //第五行
                    this.sheet_pic.GetRow(4 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // Rows five and six are shared by both widths and always span offsets 0 to 12.
                    // In the wide layout, offsets 13 to 26 of these two rows get no cells and no
                    // styling from this method, while the four rows above are styled out to offset
                    // 26.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(4 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // The file name is the only value on row five, so it gets one merge over the
                    // full 13 columns.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4 + hang_start, 4 + hang_start, lie_start, 12 + lie_start));
                    // file_name_ is concatenated the same way as the other fields, so a null name
                    // leaves the label alone.
                    this.sheet_pic.GetRow(4 + hang_start).GetCell(lie_start).SetCellValue("文件名称:" + file_name_);

                    //第六行
                    this.sheet_pic.GetRow(5 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(5 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(5 + hang_start).GetCell(lie_start).SetCellValue("光纤芯号:" + fiber_num_);

                    // If BiaoTi.hasTime is false, the cell at offset 7 is still created, styled
                    // and merged but gets no value, so the right part of the row prints as an
                    // empty framed area. The time text is whatever Sor_Date_Time.ToString()
                    // returns, and that call is made only when the flag is true.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(5 + hang_start).GetCell(7 + lie_start).SetCellValue("测试时间:" + Sor_Date_Time.ToString());
                }
                else
                {
                    //第一行
                    this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // The two-row form starts at hang_start itself and has no title row, so even
                    // its first row uses font_data and style_data. Only rows hang_start and
                    // hang_start+1 are read here, and both must already exist on the sheet.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // The file name spans all 13 columns, as on row five of the six-row form.
                    // one_p_num_ is not checked in this form, so it stays 13 columns wide even
                    // when one_p_num_ is 4 or 6.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("文件名称:" + file_name_);

                    //第二行
                    this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // This is the same 7/6 split as row six of the six-row form, so the fiber
                    // number and time occupy the same columns in either form.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("光纤芯号:" + fiber_num_);
                    // The time appears only when BiaoTi.hasTime is true; otherwise offsets 7 to 12
                    // stay a blank styled span. In total this short form creates 26 cells and 3
                    // merged regions.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(7 + lie_start).SetCellValue("测试时间:" + Sor_Date_Time.ToString());
                }

                #endregion
            }
            // Value 0 gives English labels. This block repeats the simplified Chinese block merge
            // for merge and offset for offset, and only the strings differ. A layout change has to
            // be applied to all five language blocks, or reports in different languages will
            // differ in shape.
            if (WinZhi.Languae_selected == 0)
            {
                #region 英文
                // Example: with p1_first_ true and hang_start = 10, rows with index 10 to 15
                // (Excel rows 11 to 16) are filled. With it false, only indexes 10 and 11 are
                // touched.
                if (p1_first_)
                {
                    // Same wide or narrow choice as in the Chinese block. The wide six-row form
                    // creates 27 × 4 + 13 × 2 = 134 cells; the narrow one creates 13 × 6 = 78.
                    if (one_p_num_ == 4 || one_p_num_ == 6)
                    {
                        #region 合并一个页面4或6个波形
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // Example: hang_start = 10 and lie_start = 0 put the English title across
                        // A11 to AA11, because row index 10 is Excel row 11 and column offset 26
                        // is AA.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("Report");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // The project name spans offsets 0 to 16 and the date spans 17 to 26, the
                        // same as in Chinese wide row two.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Project Name:" + project_name_);
                        // The date goes to offset 17, the top-left cell of its span, so it shows
                        // through the merge.
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(17 + lie_start).SetCellValue("Date：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three keeps the 17/10 split, so the operator label lines up under
                        // the date.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("Location:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(17 + lie_start).SetCellValue("Operator：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // With lie_start = 2, these three merges cover C to K, L to S and T to AC.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 17 + lie_start, 26 + lie_start));
                        // Cable type, cable ID and fiber type are written at offsets 0, 9 and 17,
                        // the first cells of the three spans.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("Cable Type:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("Cable Id：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(17 + lie_start).SetCellValue("Fiber Type：" + fiber_type_);
                        #endregion
                    }
                    else
                    {
                        #region 其他
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The narrow English title has 13 cells styled with style_biaoti over
                        // offsets 0 to 12, in a row sized from font_biaoti.
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("Report");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // This is the 9/4 split at offset 9, matching the narrow row two of the
                        // other languages.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Project Name:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(9 + lie_start).SetCellValue("Date：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Location and operator use the same 9/4 split, so both narrow rows two
                        // and three break at offset 9.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("Location:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(9 + lie_start).SetCellValue("Operator：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four has a 5/4/4 split; the values are written at offsets 0, 5 and 9
                        // just below.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 4 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 5 + lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("Cable Type:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(5 + lie_start).SetCellValue("Cable Id：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("Fiber Type：" + fiber_type_);
                        #endregion
                    }

                    //第五行
                    this.sheet_pic.GetRow(4 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // English rows five and six are 13 columns wide whatever one_p_num_ holds.
                    // Example row heights: with a 10 pt data font each of these rows is 11 pt.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(4 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4 + hang_start, 4 + hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(4 + hang_start).GetCell(lie_start).SetCellValue("File Name:" + file_name_);

                    //第六行
                    this.sheet_pic.GetRow(5 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(5 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // A 7/6 split at offset 7 separates the fiber ID from the measure time.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(5 + hang_start).GetCell(lie_start).SetCellValue("Fiber Id:" + fiber_num_);

                    // Measure time is written only when BiaoTi.hasTime is true. When it is false,
                    // Sor_Date_Time is not read at all in this branch.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(5 + hang_start).GetCell(7 + lie_start).SetCellValue("Measure Time:" + Sor_Date_Time.ToString());
                }
                else
                {
                    //第一行
                    this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // In the two-row English form, the file name spans offsets 0 to 12 and the row
                    // is sized with the data font because there is no title row.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("File Name:" + file_name_);

                    //第二行
                    this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // The fiber ID and time spans use the same 7/6 split as row six of the six-row
                    // form.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Fiber Id:" + fiber_num_);
                    // Without BiaoTi.hasTime the span at offsets 7 to 12 keeps its style but stays
                    // empty.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(7 + lie_start).SetCellValue("Measure Time:" + Sor_Date_Time.ToString());
                }

                #endregion
            }
            // Value 2 gives Russian labels with the same row structure and spans. The Russian
            // labels are longer than the English ones, but the merges are identical, so each value
            // gets the same visible width in every language.
            if (WinZhi.Languae_selected == 2)
            {
                #region 俄文
                // With p1_first_ true, six rows are written; with a 16 pt title font and a 10 pt
                // data font their heights add up to 17.6 + 5 × 11 = 72.6 pt.
                if (p1_first_)
                {
                    // one_p_num_ of 4 or 6 again selects 27-column rows one to four. Both six-row
                    // layouts create 11 merged regions: one, two, two, three, one and two per row.
                    if (one_p_num_ == 4 || one_p_num_ == 6)
                    {
                        #region 合并一个页面4或6个波形
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // 27 title cells at offsets 0 to 26 get style_biaoti before the merge, so
                        // the frame covers the full width.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 26 + lie_start));
                        // The Russian title is written to offset 0, the only cell of the merged
                        // row whose value is shown.
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("протокол испытания");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // This is the 17/10 split for project name and date. With lie_start = 0
                        // the spans are A to Q and R to AA.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Название проекта:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(17 + lie_start).SetCellValue("дата：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 17 + lie_start, 26 + lie_start));
                        // The test location goes to offset 0 and the operator to offset 17, the
                        // left cells of their spans.
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("место проведения испытания:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(17 + lie_start).SetCellValue("оператор：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // The three spans are 9, 8 and 10 columns wide, starting at offsets 0, 9
                        // and 17.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 17 + lie_start, 26 + lie_start));
                        // These are the fiber kind, cable name and fiber type fields, written at
                        // the first offset of each span.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("волоконно-оптические видов:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("оптический кабель имя：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(17 + lie_start).SetCellValue("волокно типа：" + fiber_type_);
                        #endregion
                    }
                    else
                    {
                        #region 其他
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The narrow Russian title covers offsets 0 to 12. With lie_start = 3 that
                        // is D to P.
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("протокол испытания");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row two splits at offset 9: offsets 0 to 8 hold the project and 9 to 12
                        // hold the date.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Название проекта:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(9 + lie_start).SetCellValue("дата：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three uses the same 9/4 split as row two.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("место проведения испытания:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(9 + lie_start).SetCellValue("оператор：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four uses spans of 5, 4 and 4 columns; the values follow at offsets
                        // 0, 5 and 9.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 4 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 5 + lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("волоконн -оптические видов:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(5 + lie_start).SetCellValue("оптический кабель имя：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("волокно типа：" + fiber_type_);
                        #endregion
                    }

                    //第五行
                    this.sheet_pic.GetRow(4 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // The file name row is 13 columns wide in both Russian layouts.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(4 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4 + hang_start, 4 + hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(4 + hang_start).GetCell(lie_start).SetCellValue("имя файла:" + file_name_);

                    //第六行
                    this.sheet_pic.GetRow(5 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(5 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // A 7/6 split at offset 7 is used for the fiber number and the time.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(5 + hang_start).GetCell(lie_start).SetCellValue("основной номер волокна:" + fiber_num_);

                    // The time text is added only when BiaoTi.hasTime is set.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(5 + hang_start).GetCell(7 + lie_start).SetCellValue("продолжительность испытания:" + Sor_Date_Time.ToString());
                }
                else
                {
                    //第一行
                    this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // In the two-row Russian form, the file name goes across offsets 0 to 12 at
                    // data-font height.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("имя файла:" + file_name_);

                    //第二行
                    this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // The fiber number gets offsets 0 to 6 and the time gets 7 to 12, as in the
                    // other languages.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("основной номер волокна:" + fiber_num_);
                    // When BiaoTi.hasTime is false the right span stays blank but keeps its style.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(7 + lie_start).SetCellValue("продолжительность испытания:" + Sor_Date_Time.ToString());
                }
                #endregion
            }
            // Value 3 gives traditional Chinese labels. The structure, spans and offsets match the
            // simplified Chinese block exactly.
            if (WinZhi.Languae_selected == 3)
            {
                #region 中文
                // p1_first_ again decides between six rows and two rows starting at hang_start.
                if (p1_first_)
                {
                    // 4 or 6 selects the 27-column rows. Example: with lie_start = 0 the title
                    // spans A to AA; in the narrow case it spans A to M.
                    if (one_p_num_ == 4 || one_p_num_ == 6)
                    {
                        #region 合并一个页面4或6个波形
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The inclusive loop creates 27 cells with style_biaoti, so the merged
                        // title is framed across its full width.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 26 + lie_start));
                        // The traditional Chinese title is written at offset 0, the merge's
                        // top-left cell.
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("測試報告");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // This is the 17/10 split of row two; the date is written at offset 17
                        // below.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("工程名稱:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(17 + lie_start).SetCellValue("日期：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three keeps the 17/10 split for location and operator.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("測試地點:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(17 + lie_start).SetCellValue("操作者：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four has 9/8/10 spans; the values go to offsets 0, 9 and 17.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 17 + lie_start, 26 + lie_start));
                        // A null fiber_sort_, fiber_name_ or fiber_type_ leaves only the label in
                        // its cell, because concatenation treats null as empty.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("光纜種類:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("光纜名稱：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(17 + lie_start).SetCellValue("光纖類型：" + fiber_type_);
                        #endregion
                    }
                    else
                    {
                        #region 其他
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The narrow title has 13 cells at offsets 0 to 12, styled with
                        // style_biaoti.
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("測試報告");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Narrow row two splits at offset 9: the project goes to offset 0 and the
                        // date to offset 9.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("工程名稱:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(9 + lie_start).SetCellValue("日期：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three uses the same 9/4 split.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("測試地點:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(9 + lie_start).SetCellValue("操作者：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four uses 5/4/4 spans, with values at offsets 0, 5 and 9.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 4 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 5 + lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("光纜種類:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(5 + lie_start).SetCellValue("光纜名稱：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("光纖類型：" + fiber_type_);
                        #endregion
                    }

                    //第五行
                    this.sheet_pic.GetRow(4 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // The file name row spans the full 13 columns with style_data.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(4 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4 + hang_start, 4 + hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(4 + hang_start).GetCell(lie_start).SetCellValue("檔案名稱:" + file_name_);

                    //第六行
                    this.sheet_pic.GetRow(5 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(5 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // A 7/6 split at offset 7 holds the fiber number and the optional time.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(5 + hang_start).GetCell(lie_start).SetCellValue("光纖芯號:" + fiber_num_);

                    // The time cell is filled only with BiaoTi.hasTime; otherwise its styled span
                    // stays empty.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(5 + hang_start).GetCell(7 + lie_start).SetCellValue("測試時間:" + Sor_Date_Time.ToString());

                }
                else
                {
                    //第一行
                    this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // The two-row traditional Chinese form puts the file name on the first row
                    // across offsets 0 to 12, using the data font height.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("檔案名稱:" + file_name_);

                    //第二行
                    this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // Second row: the fiber number spans offsets 0 to 6 and the time spans 7 to
                    // 12.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("光纖芯號:" + fiber_num_);
                    // The time text comes from Sor_Date_Time.ToString() and is written only when
                    // BiaoTi.hasTime is true.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(7 + lie_start).SetCellValue("測試時間:" + Sor_Date_Time.ToString());
                }

                #endregion
            }
            // Value 4 gives Portuguese labels and is the last language checked. A value of 5 or
            // more, or a negative value, matches no block and leaves the sheet unchanged.
            if (WinZhi.Languae_selected == 4)
            {
                #region 葡萄牙
                // With p1_first_ true and hang_start = 0, rows with index 0 to 5 (Excel rows 1 to
                // 6) are written; with it false, rows with index 0 and 1.
                if (p1_first_)
                {
                    // This is the same 4-or-6 test on one_p_num_ that the other languages use for
                    // the 27-column rows.
                    if (one_p_num_ == 4 || one_p_num_ == 6)
                    {
                        #region 合并一个页面4或6个波形
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // 27 cells at offsets 0 to 26 are created and styled with style_biaoti
                        // before merging.
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 26 + lie_start));
                        // The Portuguese title goes into offset 0 of the merged title row.
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("Relatório");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // This is the 17/10 split for project name and date, matching the other
                        // wide blocks.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Nome do Projeto:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(17 + lie_start).SetCellValue("Data：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three is split the same way, giving location at offset 0 and
                        // operator at offset 17.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 17 + lie_start, 26 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("Local:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(17 + lie_start).SetCellValue("Operador：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 26; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four has spans of 9, 8 and 10 columns. With lie_start = 1 these are
                        // B to J, K to R and S to AB.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 16 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 17 + lie_start, 26 + lie_start));
                        // Cable type, cable ID and fiber type are written at offsets 0, 9 and 17.
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("Tipo do Cabo:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("ID do Cabo：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(17 + lie_start).SetCellValue("Tipo de Fibra：" + fiber_type_);
                        #endregion
                    }
                    else
                    {
                        #region 其他
                        //第一行
                        this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_biaoti.FontHeightInPoints * 1.1);
                        // The narrow Portuguese title spans offsets 0 to 12 with style_biaoti.
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_biaoti;
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("Relatório");

                        //第二行
                        this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Narrow row two splits at offset 9 between the project and the date.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("Nome do Projeto:" + project_name_);
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(9 + lie_start).SetCellValue("Data：" + date_);

                        //第三行
                        this.sheet_pic.GetRow(2 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(2 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row three uses the same 9/4 split for location and operator.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(2 + hang_start, 2 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(lie_start).SetCellValue("Local:" + test_position_);
                        this.sheet_pic.GetRow(2 + hang_start).GetCell(9 + lie_start).SetCellValue("Operador：" + pro_operator_);

                        //第四行
                        this.sheet_pic.GetRow(3 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                        for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(3 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                        // Row four has 5/4/4 spans; the writes below target offsets 0, 5 and 9.
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, lie_start, 4 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 5 + lie_start, 8 + lie_start));
                        this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(3 + hang_start, 3 + hang_start, 9 + lie_start, 12 + lie_start));
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(lie_start).SetCellValue("Tipo do Cabo:" + fiber_sort_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(5 + lie_start).SetCellValue("ID do Cabo：" + fiber_name_);
                        this.sheet_pic.GetRow(3 + hang_start).GetCell(9 + lie_start).SetCellValue("Tipo de Fibra：" + fiber_type_);
                        #endregion
                    }

                    //第五行
                    this.sheet_pic.GetRow(4 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // The file name row is 13 columns wide in both Portuguese layouts.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(4 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(4 + hang_start, 4 + hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(4 + hang_start).GetCell(lie_start).SetCellValue("Nome do Arquivo:" + file_name_);

                    //第六行
                    this.sheet_pic.GetRow(5 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(5 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // A 7/6 split at offset 7 separates the fiber ID from the measurement time.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(5 + hang_start, 5 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(5 + hang_start).GetCell(lie_start).SetCellValue("ID da Fibra:" + fiber_num_);

                    // The measurement time is written only when BiaoTi.hasTime is true; otherwise
                    // the span is left blank.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(5 + hang_start).GetCell(7 + lie_start).SetCellValue("Hora da Medição:" + Sor_Date_Time.ToString());

                }
                else
                {
                    //第一行
                    this.sheet_pic.GetRow(hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    // In the two-row Portuguese form, the file name spans offsets 0 to 12 on row
                    // hang_start at data-font height.
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(hang_start, hang_start, lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(hang_start).GetCell(lie_start).SetCellValue("Nome do Arquivo:" + file_name_);

                    //第二行
                    this.sheet_pic.GetRow(1 + hang_start).HeightInPoints = (float)(this.font_data.FontHeightInPoints * 1.1);
                    for (int i = 0; i <= 12; i++) this.sheet_pic.GetRow(1 + hang_start).CreateCell(i + lie_start).CellStyle = style_data;
                    // The fiber ID spans offsets 0 to 6 and the time spans 7 to 12, the same as
                    // row six of the six-row form.
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, lie_start, 6 + lie_start));
                    this.sheet_pic.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1 + hang_start, 1 + hang_start, 7 + lie_start, 12 + lie_start));
                    this.sheet_pic.GetRow(1 + hang_start).GetCell(lie_start).SetCellValue("ID da Fibra:" + fiber_num_);
                    // As in every language, BiaoTi.hasTime alone decides whether the time text is
                    // added. The two rows and their three merges are created either way.
                    if (BiaoTi.hasTime)
                        this.sheet_pic.GetRow(1 + hang_start).GetCell(7 + lie_start).SetCellValue("Hora da Medição:" + Sor_Date_Time.ToString());
                }

                #endregion
            }
        }
    }
}
