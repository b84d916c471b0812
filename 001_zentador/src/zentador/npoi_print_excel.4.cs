/*
 * Fills the measurement-conditions block of the report sheet sheet_pic from the p3_ fields, and in
 * one layout a cursor-readings section beside it. Other parts of the partial class must set those
 * fields, the styles, the fonts and the anchor rows and columns before this runs. Control splits
 * twice: first on WinZhi.Languae_selected, which picks one of five label sets, then on layout.
 * one_p_num_ == 2 writes a narrow ten-row column at tu_start_hang; any other value writes a
 * six-row block at hang_part3 whose shape depends on guangbiao_. Each row is built in the same
 * order: create and style the cells, merge the label and value spans, then write text into the
 * top-left cell of each span.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Excel = NPOI.HSSF.UserModel;
namespace zentador
{
    partial class npoi_print_excel
    {
        /// <summary>
        /// Reads only instance state: sheet_pic, the styles style_biaoti_2 and style_data_shi, the
        /// fonts font_biaoti_2 and font_data, the anchors lie_start, tu_start_hang and hang_part3,
        /// the switches one_p_num_ and guangbiao_, and the p3_ values. No value is computed or
        /// converted here. Each one goes to SetCellValue as it is, so any unit text or rounding
        /// must already be in the field. The five language branches use identical cell positions,
        /// so a change to the grid has to be made in every branch to keep the languages aligned.
        /// </summary>
        public void print_part3()
        {
            // Each test compares Languae_selected with an enum member cast to int. The tests run
            // in the order zh_cn, en_us, ru, zh_tw, pt_br, and only the first match runs. A value
            // equal to none of them skips every branch, so no cell is created, styled, merged or
            // filled and the block stays empty.
            if (WinZhi.Languae_selected == (int)WinZhi.languae.zh_cn)
            {
                // Narrow layout used when one_p_num_ is 2. It puts one label/value pair per row in
                // columns 10 to 12 counted from lie_start, over ten rows starting at tu_start_hang.
                // guangbiao_ is not read in this branch, so cursor readings never appear in this
                // layout. The row order differs from the wide layout: index and attenuation
                // threshold come before average time, and each threshold gets its own row.
                if (one_p_num_ == 2)
                {
                    // Title row of the narrow block. The cells at columns 10, 11 and 12 past
                    // lie_start are created and each gets the title style before the merge.
                    // Styling every cell of the span, not only the first, keeps the border and
                    // fill whole across the merged area, because Excel draws each underlying
                    // cell's own borders. With lie_start = 0 the span is columns K to M; with
                    // lie_start = 2 it is M to O.
                    for (int i = 0; i < 3; i++)
                    {
                        // CreateCell is called on the result of GetRow with no null check. NPOI
                        // returns null for a row that was never created, so the row at
                        // tu_start_hang must already exist on sheet_pic.
                        sheet_pic.GetRow(tu_start_hang).CreateCell(i + 10 + lie_start).CellStyle = style_biaoti_2;
                    }
                    // Row height is 1.1 times the title font's point size, so a 12 pt title font
                    // gives a 13.2 pt row. This is the only height the narrow layout sets. Its
                    // nine data rows keep whatever height they had before this method ran.
                    sheet_pic.GetRow(tu_start_hang).HeightInPoints = (float)(1.1f*font_biaoti_2.FontHeightInPoints);
                    // CellRangeAddress takes first row, last row, first column and last column,
                    // all zero-based and inclusive, so this merge is one row by three columns.
                    // Only the top-left cell of a merged range is displayed, which is why the
                    // title is written to column 10 + lie_start and to no other cell of the span.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang, tu_start_hang, 10 + lie_start, 12 + lie_start));
                    // Title text for the narrow block; every language branch writes its own title
                    // into this same cell.
                    sheet_pic.GetRow(tu_start_hang).GetCell(10+lie_start).SetCellValue("测量条件");


                    // Each of the nine data rows follows one pattern: three cells in the data
                    // style, columns 10 and 11 merged for the label, and column 12 left single for
                    // the value. Rows run from tu_start_hang + 1 to tu_start_hang + 9. With
                    // tu_start_hang = 4 the data fills zero-based rows 5 to 13, which Excel shows
                    // as rows 6 to 14.
                    for (int i = 0; i < 3; i++)
                    {
                        // As with the title row, GetRow must find an existing row. Every row from
                        // tu_start_hang to tu_start_hang + 9 has to be present before this method
                        // runs, or CreateCell throws a NullReferenceException partway through and
                        // leaves the block half built.
                        sheet_pic.GetRow(tu_start_hang + 1).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Merges only the label pair 10–11. The value in column 12 stays a single
                    // cell, so in this layout each label gets two columns and each value one.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 1, tu_start_hang + 1, 10 + lie_start, 11 + lie_start));
                    // The label goes in column 10 + lie_start, the top-left cell of the 10–11
                    // merge. Text written into column 11 would be hidden by the merge.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(10+lie_start).SetCellValue("波长：");
                    // p3_wave_width_ goes to SetCellValue unchanged. The overload is chosen at
                    // compile time from the field's declared type, so a string field gives a text
                    // cell and a numeric field a number cell.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(12+lie_start).SetCellValue(p3_wave_width_);


                    // Same three-cell styling for row +2; each row needs its own pass because
                    // styles are set per cell, not per row.
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 2).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +2 holds the pulse width with the same column plan as the wavelength
                    // row. Only the row offset, the label and the field change.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 2, tu_start_hang + 2, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(10+lie_start).SetCellValue("脉宽：");
                    // p3_pulse_width_ lands in the single value column, 12 + lie_start.
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(12+lie_start).SetCellValue(p3_pulse_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 3).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +3 holds the distance range, p3_area_distance_.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 3, tu_start_hang + 3, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(10+lie_start).SetCellValue("距离范围：");
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(12+lie_start).SetCellValue(p3_area_distance_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 4).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +4 holds p3_gi_ under the refractive-index label.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 4, tu_start_hang + 4, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(10+lie_start).SetCellValue("折射率：");
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(12+lie_start).SetCellValue(p3_gi_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 5).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +5 holds p3_lt_ under the attenuation-threshold label. The wide layouts
                    // put this same value in their last row instead, so a field does not sit at
                    // the same row offset in every layout.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 5, tu_start_hang + 5, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(10+lie_start).SetCellValue("衰减门限：");
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(12+lie_start).SetCellValue(p3_lt_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 6).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +6 holds p3_average_time_. Both wide layouts put this value in their
                    // first data row, beside the wavelength.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 6, tu_start_hang + 6, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(10+lie_start).SetCellValue("平均时间：");
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(12+lie_start).SetCellValue(p3_average_time_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 7).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +7 holds the backscatter coefficient p3_back_c_.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 7, tu_start_hang + 7, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(10+lie_start).SetCellValue("回散系数：");
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(12+lie_start).SetCellValue(p3_back_c_);

                    // Rows +8 and +9 repeat the pattern for the last two thresholds.
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 8).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +8 holds the reflection threshold p3_rt_.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 8, tu_start_hang + 8, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(10+lie_start).SetCellValue("反射门限：");
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(12+lie_start).SetCellValue(p3_rt_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 9).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Row +9, the end threshold p3_end_t_, is the last row the narrow layout
                    // touches. The block therefore covers ten rows, tu_start_hang through
                    // tu_start_hang + 9, in three columns. With tu_start_hang = 4 and lie_start =
                    // 0 that is K5 to M14 in Excel terms.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 9, tu_start_hang + 9, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(10+lie_start).SetCellValue("结束门限：");
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(12+lie_start).SetCellValue(p3_end_t_);
                }

                else
                {
                    // The wide layouts start at hang_part3 and span columns 0 to 12 past
                    // lie_start. When guangbiao_ is true, columns 8 to 12 hold a
                    // cursor-information section filled from p3_GB_juli_, p3_GB_sj_ and p3_GB_sjl_
                    // in the first three data rows. When it is false, the measurement conditions
                    // take the full width with wider value spans.
                    if (guangbiao_)
                    {
                        // Header row of the cursor layout; every cell of the row is touched, so
                        // the row at hang_part3 must already exist.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints*1.1f);
                        // All thirteen header cells, 0 to 12, get the title style, because the two
                        // title merges below together cover exactly that span.
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // Two header merges side by side: 0–7 for the measurement-conditions title
                        // and 8–12 for the cursor title. The split at column 8 lines up with the
                        // data rows, whose cursor labels start at column 8, and the two ranges
                        // share no column.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 8 + lie_start, 12 + lie_start));
                        // Each title goes into the top-left cell of its merge: column 0 for the
                        // measurement conditions and column 8 for the cursor information.
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("测量条件");
                        sheet_pic.GetRow(hang_part3).GetCell(8 + lie_start).SetCellValue("光标信息");
                        // The header row is 1.1 times the title font's point size tall, so a 14 pt
                        // title font gives a 15.4 pt row.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);

                        // Data rows take their height from the data font, 1.1 times font_data's
                        // size, so 10 pt text gives an 11 pt row. Every data row in both wide
                        // layouts is sized this way, row by row.
                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        // Creates and styles all thirteen cells before merging, including those
                        // that end up hidden inside a merge, so the grid lines of the block stay
                        // continuous from column 0 to 12.
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Rows +1 to +3 of the cursor layout split the width into six spans. The
                        // four two-column spans 0–1, 2–3, 4–5 and 6–7 hold two measurement
                        // label/value pairs. Then 8–9 holds the cursor label and 10–12 the cursor
                        // reading, which gets three columns, one more than any measurement value.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 10 + lie_start, 12 + lie_start));
                        // Labels and values alternate: label at 0, value at 2, label at 4, value
                        // at 6. With lie_start = 1 the wavelength label lands in column B and its
                        // value in column D.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("波长:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2+lie_start).SetCellValue(p3_wave_width_);
                        // Average time shares the first data row with wavelength, as it does in
                        // the no-cursor layout. Here its label starts at column 4 because the
                        // value spans are only two columns wide.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(4+lie_start).SetCellValue("平均时间：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(6+lie_start).SetCellValue(p3_average_time_);
                        // First cursor reading: the distance label at column 8 and p3_GB_juli_ at
                        // column 10, the start of the 10–12 merge.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(8+lie_start).SetCellValue("距离：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(10+lie_start).SetCellValue(p3_GB_juli_);


                        // Row +2 uses the same six spans as row +1, sized and styled in the same
                        // order.
                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The six merges are added again for this row. Each CellRangeAddress is
                        // one row high, so each row's spans are registered separately.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 10 + lie_start, 12 + lie_start));
                        // Pulse width and backscatter coefficient on the left; the cursor
                        // attenuation reading p3_GB_sj_ on the right.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("脉宽:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2+lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(4+lie_start).SetCellValue("回散系数：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(6+lie_start).SetCellValue(p3_back_c_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(8+lie_start).SetCellValue("衰减：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(10+lie_start).SetCellValue(p3_GB_sj_);

                        // Row +3 is the last row that carries a cursor reading.
                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Same six spans; the 10–12 merge here holds the third and final cursor
                        // value.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 10 + lie_start, 12 + lie_start));
                        // Distance range and reflection threshold on the left; the cursor
                        // attenuation-rate reading p3_GB_sjl_ on the right at column 10.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(lie_start + 0).SetCellValue("距离范围:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2+lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(4+lie_start).SetCellValue("反射门限：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(6+lie_start).SetCellValue(p3_rt_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(8+lie_start).SetCellValue("衰减率：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(10+lie_start).SetCellValue(p3_GB_sjl_);

                        // Rows +4 and +5 have no cursor reading. All thirteen cells are still
                        // created and styled, so columns 8 to 12 show the data style's borders as
                        // five separate empty cells with no merge over them.
                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Only the four measurement spans, 0–1 through 6–7, are merged in this
                        // row.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 6 + lie_start, 7 + lie_start));
                        // Refractive index at 0/2 and end threshold at 4/6 fill the row's two
                        // pairs.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 0).SetCellValue("折射率:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+2).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+4).SetCellValue("结束门限：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+6).SetCellValue(p3_end_t_);

                        // Row +5 closes the block, so the cursor layout occupies six rows,
                        // hang_part3 through hang_part3 + 5. With hang_part3 = 20 that is
                        // zero-based rows 20 to 25, Excel rows 21 to 26.
                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // All four measurement spans are merged even though only the first pair is
                        // written. Spans 4–5 and 6–7 show as two empty merged cells that match the
                        // grid of the row above.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 6 + lie_start, 7 + lie_start));
                        // The attenuation threshold p3_lt_ is the only pair written in the last
                        // row of the wide layouts.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 0).SetCellValue("衰减门限:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start+2).SetCellValue(p3_lt_);
                    }
                    else
                    {
                        // Header row of the no-cursor layout, styled across all thirteen columns
                        // like the cursor header.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // The header row is 1.1 times the title font's size, as in the cursor
                        // layout.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
                        // A single title merge over all thirteen columns 0 to 12, since no cursor
                        // section shares the row.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("测量条件");


                        // Each data row here holds two pairs on four spans: label 0–1, value 2–6,
                        // label 7–8 and value 9–12. The widths add up to 2 + 5 + 2 + 4 = 13,
                        // covering columns 0 to 12 with no gap and no overlap.
                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The first value span is five columns, against two in the cursor layout,
                        // because the cursor section's five columns are handed to the measurement
                        // values.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 9 + lie_start, 12 + lie_start));
                        // Text goes into the first column of each span: label at 0, value at 2,
                        // second label at 7, second value at 9.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("波长:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2+lie_start).SetCellValue(p3_wave_width_);
                        // Average time sits at column 7/9 here rather than 4/6 in the cursor
                        // layout, because the first value span ends at column 6.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(7+lie_start).SetCellValue("平均时间：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(9+lie_start).SetCellValue(p3_average_time_);

                        // Row +2 holds the pulse width and the backscatter coefficient on the same
                        // four spans.
                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The merge set is identical for rows +1 to +5 of this layout; only the
                        // row index changes.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 9 + lie_start, 12 + lie_start));
                        // Pulse width at 0/2, backscatter coefficient at 7/9.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("脉宽:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2+lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(7+lie_start).SetCellValue("回散系数：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(9+lie_start).SetCellValue(p3_back_c_);

                        // Row +3 holds the distance range and the reflection threshold.
                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 9 + lie_start, 12 + lie_start));
                        // Distance range p3_area_distance_ at 0/2, reflection threshold p3_rt_ at
                        // 7/9.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(0 + lie_start).SetCellValue("距离范围:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2+lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(7+lie_start).SetCellValue("反射门限：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(9+lie_start).SetCellValue(p3_rt_);

                        // Row +4 keeps both pairs filled, with refractive index at 0/2 and end
                        // threshold at 7/9. In the cursor layout the same two values sit at 0/2
                        // and 4/6.
                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 9 + lie_start, 12 + lie_start));
                        // p3_gi_ and p3_end_t_ each fill the top-left cell of their value span.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(0 + lie_start).SetCellValue("折射率:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(2+lie_start).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(7+lie_start).SetCellValue("结束门限：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(9+lie_start).SetCellValue(p3_end_t_);

                        // Row +5 is the last row of the no-cursor block, again six rows from
                        // hang_part3.
                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The 7–8 and 9–12 spans are merged but left blank, so the last row keeps
                        // the same grid as the rows above.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 9 + lie_start, 12 + lie_start));
                        // Only the attenuation threshold pair is written in this row.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(0 + lie_start).SetCellValue("衰减门限:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(2+lie_start).SetCellValue(p3_lt_);
                    }
                }
            }
            else if (WinZhi.Languae_selected == (int)WinZhi.languae.en_us)
            {
                // English narrow layout. It uses the same ten rows from tu_start_hang and columns
                // 10–12 past lie_start as the Simplified Chinese branch, and guangbiao_ is not
                // read, so no cursor reading appears. Only the strings differ, so sheets built in
                // either language line up cell for cell.
                if (one_p_num_ == 2)
                {
                    // Title cells 10–12 get the title style before the merge, as in every narrow
                    // block.
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang).CreateCell(i + 10 + lie_start).CellStyle = style_biaoti_2;
                    }
                    // Title row height is 1.1 times the title font's size; the data rows are not
                    // resized.
                    sheet_pic.GetRow(tu_start_hang).HeightInPoints = (float)(1.1f*font_biaoti_2.FontHeightInPoints);
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang, tu_start_hang, 10 + lie_start, 12 + lie_start));
                    // English title written into the top-left cell of the 10–12 merge.
                    sheet_pic.GetRow(tu_start_hang).GetCell(10 + lie_start).SetCellValue("Measurement Condition");


                    // Each data row again gets three data-style cells, a 10–11 label merge and a
                    // single value cell in column 12.
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 1).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    // Label span 10–11; the value column 12 stays unmerged.
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 1, tu_start_hang + 1, 10 + lie_start, 11 + lie_start));
                    // The Wavelength label pairs with p3_wave_width_ in column 12 + lie_start.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(10 + lie_start).SetCellValue("Wavelength：");
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(12 + lie_start).SetCellValue(p3_wave_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 2).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 2, tu_start_hang + 2, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(10 + lie_start).SetCellValue("Pulse Width：");
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(12 + lie_start).SetCellValue(p3_pulse_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 3).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 3, tu_start_hang + 3, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(10 + lie_start).SetCellValue("Dist. Range：");
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(12 + lie_start).SetCellValue(p3_area_distance_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 4).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 4, tu_start_hang + 4, 10 + lie_start, 11 + lie_start));
                    // In English p3_gi_ is labelled Group Index.
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(10 + lie_start).SetCellValue("Group Index：");
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(12 + lie_start).SetCellValue(p3_gi_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 5).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 5, tu_start_hang + 5, 10 + lie_start, 11 + lie_start));
                    // p3_lt_ is labelled Attenuation on row +5, one row above Average on row +6,
                    // the same order as the other narrow layouts.
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(10 + lie_start).SetCellValue("Attenuation：");
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(12 + lie_start).SetCellValue(p3_lt_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 6).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 6, tu_start_hang + 6, 10 + lie_start, 11 + lie_start));
                    // Average pairs with p3_average_time_.
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(10 + lie_start).SetCellValue("Average：");
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(12 + lie_start).SetCellValue(p3_average_time_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 7).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 7, tu_start_hang + 7, 10 + lie_start, 11 + lie_start));
                    // Backscatter labels p3_back_c_ on row +7.
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(10 + lie_start).SetCellValue("Backscatter：");
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(12 + lie_start).SetCellValue(p3_back_c_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 8).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 8, tu_start_hang + 8, 10 + lie_start, 11 + lie_start));
                    // Reflectance labels p3_rt_ on row +8.
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(10 + lie_start).SetCellValue("Reflectance：");
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(12 + lie_start).SetCellValue(p3_rt_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 9).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 9, tu_start_hang + 9, 10 + lie_start, 11 + lie_start));
                    // Fiber End labels p3_end_t_ on row +9, the last row of the narrow block.
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(10 + lie_start).SetCellValue("Fiber End：");
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(12 + lie_start).SetCellValue(p3_end_t_);
                }

                else
                {
                    // English cursor layout. The second header reads Marker, and the three
                    // readings are labelled Distance, Loss and Slope for p3_GB_juli_, p3_GB_sj_
                    // and p3_GB_sjl_ in rows +1, +2 and +3. Rows +4 and +5 carry measurement pairs
                    // only.
                    if (guangbiao_)
                    {
                        // The header cells at hang_part3 get the title style across all thirteen
                        // columns before the two title merges.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // Header split at column 8, as in every cursor layout: 0–7 for the
                        // measurement title, 8–12 for Marker.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 8 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("Measurement Condition");
                        sheet_pic.GetRow(hang_part3).GetCell(8 + lie_start).SetCellValue("Marker");
                        // Header height is 1.1 times the title font's size.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);

                        // Data row sized from the data font; with a 9 pt data font the row is 9.9
                        // pt.
                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Six spans per row: 0–1, 2–3, 4–5 and 6–7 for two measurement pairs, 8–9
                        // and 10–12 for one marker pair.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 10 + lie_start, 12 + lie_start));
                        // Wavelength at 0/2 and Average at 4/6 on the first data row.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("Wavelength:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(4 + lie_start).SetCellValue("Average：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(6 + lie_start).SetCellValue(p3_average_time_);
                        // The marker distance p3_GB_juli_ goes to column 10, the start of the
                        // three-column reading span.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(8 + lie_start).SetCellValue("Distance：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(10 + lie_start).SetCellValue(p3_GB_juli_);


                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 10 + lie_start, 12 + lie_start));
                        // Pulse width and Backscatter on the left; the marker Loss reading
                        // p3_GB_sj_ at column 10.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("Pluse Width:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(4 + lie_start).SetCellValue("Backscatter：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(6 + lie_start).SetCellValue(p3_back_c_);
                        // Loss is the English label for p3_GB_sj_.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(8 + lie_start).SetCellValue("Loss：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(10 + lie_start).SetCellValue(p3_GB_sj_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 10 + lie_start, 12 + lie_start));
                        // Dist. Range and Reflectance fill the left spans of row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(lie_start + 0).SetCellValue("Dist. Range:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(4 + lie_start).SetCellValue("Reflectance：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(6 + lie_start).SetCellValue(p3_rt_);
                        // Slope labels p3_GB_sjl_, the last marker reading; rows +4 and +5 have
                        // none.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(8 + lie_start).SetCellValue("Slope：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(10 + lie_start).SetCellValue(p3_GB_sjl_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // From here on only columns 0–7 are merged; 8–12 remain separate styled
                        // cells.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 6 + lie_start, 7 + lie_start));
                        // Group Index and Fiber End fill the two pairs of row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 0).SetCellValue("Group Index:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 2).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 4).SetCellValue("Fiber End：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 6).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Spans 4–5 and 6–7 are merged but stay empty in this last row.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 6 + lie_start, 7 + lie_start));
                        // Attenuation with p3_lt_ is the only pair in the final row.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 0).SetCellValue("Attenuation:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 2).SetCellValue(p3_lt_);
                    }
                    else
                    {
                        // English no-cursor layout: a full-width title, then two pairs per row on
                        // spans 0–1, 2–6, 7–8 and 9–12.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
                        // One merge from column 0 to 12 for the title row.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 12 + lie_start));
                        // The title is written into column 0, the top-left cell of the 0–12 merge;
                        // this English title carries a trailing colon.
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("Measurement Condition:");


                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Label spans are two columns wide and value spans five and four: 2 + 5 +
                        // 2 + 4 = 13 columns.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 9 + lie_start, 12 + lie_start));
                        // Wavelength at 0/2 and Average at 7/9.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("Wavelength:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        // The second pair starts at column 7, right after the first value span
                        // ends at column 6.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(7 + lie_start).SetCellValue("Average：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(9 + lie_start).SetCellValue(p3_average_time_);

                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 9 + lie_start, 12 + lie_start));
                        // Pulse width and Backscatter on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("Pluse Width:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(7 + lie_start).SetCellValue("Backscatter：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(9 + lie_start).SetCellValue(p3_back_c_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 9 + lie_start, 12 + lie_start));
                        // Dist. Range and Reflectance on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(0 + lie_start).SetCellValue("Dist. Range:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(7 + lie_start).SetCellValue("Reflectance：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(9 + lie_start).SetCellValue(p3_rt_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 9 + lie_start, 12 + lie_start));
                        // Group Index and Fiber End on row +4, both pairs filled.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(0 + lie_start).SetCellValue("Group Index:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(2 + lie_start).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(7 + lie_start).SetCellValue("Fiber End：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(9 + lie_start).SetCellValue(p3_end_t_);


                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The last row merges all four spans but writes only one pair.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 9 + lie_start, 12 + lie_start));
                        // Attenuation label with p3_lt_ in the first pair; spans 7–8 and 9–12 stay
                        // blank.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(0 + lie_start).SetCellValue("Attenuation:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(2 + lie_start).SetCellValue(p3_lt_);
                    }
                }
            }
            else if (WinZhi.Languae_selected == (int)WinZhi.languae.ru)
            {
                // Russian narrow layout. It uses the same ten rows from tu_start_hang in columns
                // 10–12 past lie_start as the other narrow layouts, with Russian labels written as
                // they stand.
                if (one_p_num_ == 2)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang).CreateCell(i + 10 + lie_start).CellStyle = style_biaoti_2;
                    }
                    sheet_pic.GetRow(tu_start_hang).HeightInPoints = (float)(1.1f*font_biaoti_2.FontHeightInPoints);
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang, tu_start_hang, 10 + lie_start, 12 + lie_start));
                    // Russian title written into the top-left cell of the 10–12 merge.
                    sheet_pic.GetRow(tu_start_hang).GetCell(10 + lie_start).SetCellValue("условия измерения");


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 1).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 1, tu_start_hang + 1, 10 + lie_start, 11 + lie_start));
                    // The wavelength label and p3_wave_width_ go on row +1.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(10 + lie_start).SetCellValue("волны：");
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(12 + lie_start).SetCellValue(p3_wave_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 2).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 2, tu_start_hang + 2, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(10 + lie_start).SetCellValue("ширина импульса：");
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(12 + lie_start).SetCellValue(p3_pulse_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 3).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 3, tu_start_hang + 3, 10 + lie_start, 11 + lie_start));
                    // p3_area_distance_ on row +3 under the Russian distance label.
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(10 + lie_start).SetCellValue("расстояние：");
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(12 + lie_start).SetCellValue(p3_area_distance_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 4).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 4, tu_start_hang + 4, 10 + lie_start, 11 + lie_start));
                    // p3_gi_ on row +4 under the Russian refractive-index label.
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(10 + lie_start).SetCellValue("показатель преломления：");
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(12 + lie_start).SetCellValue(p3_gi_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 5).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 5, tu_start_hang + 5, 10 + lie_start, 11 + lie_start));
                    // The attenuation threshold p3_lt_ on row +5, before average time on row +6,
                    // matching the other narrow layouts.
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(10 + lie_start).SetCellValue("порог затухания：");
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(12 + lie_start).SetCellValue(p3_lt_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 6).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 6, tu_start_hang + 6, 10 + lie_start, 11 + lie_start));
                    // Average time p3_average_time_ on row +6.
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(10 + lie_start).SetCellValue("среднее время：");
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(12 + lie_start).SetCellValue(p3_average_time_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 7).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 7, tu_start_hang + 7, 10 + lie_start, 11 + lie_start));
                    // The backscatter coefficient p3_back_c_ on row +7 under its Russian label.
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(10 + lie_start).SetCellValue("коэффициент обратно в порошок：");
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(12 + lie_start).SetCellValue(p3_back_c_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 8).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 8, tu_start_hang + 8, 10 + lie_start, 11 + lie_start));
                    // The reflection threshold p3_rt_ on row +8.
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(10 + lie_start).SetCellValue("отражение порог：");
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(12 + lie_start).SetCellValue(p3_rt_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 9).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 9, tu_start_hang + 9, 10 + lie_start, 11 + lie_start));
                    // The end threshold p3_end_t_ on row +9 closes the narrow block.
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(10 + lie_start).SetCellValue("конец порог：");
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(12 + lie_start).SetCellValue(p3_end_t_);
                }

                else
                {
                    // Russian cursor layout. The second header is the cursor-information title,
                    // and the readings under it, labelled distance, attenuation and attenuation
                    // coefficient, are p3_GB_juli_, p3_GB_sj_ and p3_GB_sjl_ in rows +1 to +3.
                    if (guangbiao_)
                    {
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // Same header split, 0–7 and 8–12, so the Russian cursor title starts at
                        // column 8 like the others.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 8 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("условия измерения");
                        sheet_pic.GetRow(hang_part3).GetCell(8 + lie_start).SetCellValue("курсор информации");
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);

                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 10 + lie_start, 12 + lie_start));
                        // GetCell(lie_start) is the same cell as GetCell(0 + lie_start) in the
                        // other rows: column 0 of the block.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(lie_start).SetCellValue("волны:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(4 + lie_start).SetCellValue("среднее время：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(6 + lie_start).SetCellValue(p3_average_time_);
                        // Cursor distance at 8/10 on the first data row.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(8 + lie_start).SetCellValue("расстояние：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(10 + lie_start).SetCellValue(p3_GB_juli_);


                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 10 + lie_start, 12 + lie_start));
                        // Pulse width at 0/2 and backscatter coefficient at 4/6 on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("ширина импульса:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(4 + lie_start).SetCellValue("коэффициент обратно в порошок：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(6 + lie_start).SetCellValue(p3_back_c_);
                        // Cursor attenuation p3_GB_sj_ at 8/10 on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(8 + lie_start).SetCellValue("затухания：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(10 + lie_start).SetCellValue(p3_GB_sj_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 10 + lie_start, 12 + lie_start));
                        // Distance range at 0/2 and reflection threshold at 4/6 on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(lie_start + 0).SetCellValue("расстояние:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(4 + lie_start).SetCellValue("отражение порог：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(6 + lie_start).SetCellValue(p3_rt_);
                        // Cursor attenuation coefficient p3_GB_sjl_ at 8/10 on row +3, the last
                        // cursor reading.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(8 + lie_start).SetCellValue("коэффициент затухания：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(10 + lie_start).SetCellValue(p3_GB_sjl_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Rows +4 and +5 merge only the measurement spans within columns 0–7.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 6 + lie_start, 7 + lie_start));
                        // Refractive index and end threshold on row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 0).SetCellValue("показатель преломления:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 2).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 4).SetCellValue("конец порог：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 6).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 6 + lie_start, 7 + lie_start));
                        // The attenuation threshold alone on row +5, with spans 4–5 and 6–7 merged
                        // but empty.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 0).SetCellValue("порог затухания:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 2).SetCellValue(p3_lt_);
                    }
                    else
                    {
                        // Russian no-cursor layout: a full-width title and two pairs per row.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
                        // The title merge covers 0–12 because no cursor section shares the row.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 12 + lie_start));
                        // Title written into the top-left cell of the 0–12 merge.
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("условия измерения:");


                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Spans 0–1, 2–6, 7–8 and 9–12, as in the other no-cursor layouts.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 9 + lie_start, 12 + lie_start));
                        // Wavelength and average time on row +1.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("волны:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(7 + lie_start).SetCellValue("среднее время：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(9 + lie_start).SetCellValue(p3_average_time_);

                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 9 + lie_start, 12 + lie_start));
                        // Pulse width and backscatter coefficient on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("ширина импульса:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(7 + lie_start).SetCellValue("коэффициент обратно в порошок：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(9 + lie_start).SetCellValue(p3_back_c_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 9 + lie_start, 12 + lie_start));
                        // Distance range and reflection threshold on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(0 + lie_start).SetCellValue("расстояние:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(7 + lie_start).SetCellValue("отражение порог：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(9 + lie_start).SetCellValue(p3_rt_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 9 + lie_start, 12 + lie_start));
                        // Refractive index and end threshold on row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(0 + lie_start).SetCellValue("показатель преломления:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(2 + lie_start).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(7 + lie_start).SetCellValue("конец порог：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(9 + lie_start).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 9 + lie_start, 12 + lie_start));
                        // Only the attenuation threshold on row +5; spans 7–8 and 9–12 stay blank.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(0 + lie_start).SetCellValue("порог затухания:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(2 + lie_start).SetCellValue(p3_lt_);
                    }
                }
            }
            else if (WinZhi.Languae_selected == (int)WinZhi.languae.zh_tw)
            {
                // Traditional Chinese narrow layout. Cell positions match the Simplified Chinese
                // branch exactly, and the labels are the traditional forms of the same terms.
                if (one_p_num_ == 2)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang).CreateCell(i + 10 + lie_start).CellStyle = style_biaoti_2;
                    }
                    sheet_pic.GetRow(tu_start_hang).HeightInPoints = (float)(1.1f*font_biaoti_2.FontHeightInPoints);
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang, tu_start_hang, 10 + lie_start, 12 + lie_start));
                    // Traditional Chinese title in the top-left cell of the 10–12 merge.
                    sheet_pic.GetRow(tu_start_hang).GetCell(10 + lie_start).SetCellValue("量測條件");


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 1).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 1, tu_start_hang + 1, 10 + lie_start, 11 + lie_start));
                    // Wavelength with p3_wave_width_ on row +1.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(10 + lie_start).SetCellValue("波長：");
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(12 + lie_start).SetCellValue(p3_wave_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 2).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 2, tu_start_hang + 2, 10 + lie_start, 11 + lie_start));
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(10 + lie_start).SetCellValue("脈寬：");
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(12 + lie_start).SetCellValue(p3_pulse_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 3).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 3, tu_start_hang + 3, 10 + lie_start, 11 + lie_start));
                    // Distance range with p3_area_distance_ on row +3.
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(10 + lie_start).SetCellValue("距離範圍：");
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(12 + lie_start).SetCellValue(p3_area_distance_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 4).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 4, tu_start_hang + 4, 10 + lie_start, 11 + lie_start));
                    // Refractive index with p3_gi_ on row +4.
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(10 + lie_start).SetCellValue("折射率：");
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(12 + lie_start).SetCellValue(p3_gi_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 5).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 5, tu_start_hang + 5, 10 + lie_start, 11 + lie_start));
                    // Attenuation threshold p3_lt_ on row +5, ahead of average time on row +6.
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(10 + lie_start).SetCellValue("衰減門限：");
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(12 + lie_start).SetCellValue(p3_lt_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 6).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 6, tu_start_hang + 6, 10 + lie_start, 11 + lie_start));
                    // Average time p3_average_time_ on row +6.
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(10 + lie_start).SetCellValue("平均時間：");
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(12 + lie_start).SetCellValue(p3_average_time_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 7).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 7, tu_start_hang + 7, 10 + lie_start, 11 + lie_start));
                    // Backscatter coefficient p3_back_c_ on row +7.
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(10 + lie_start).SetCellValue("回散係數：");
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(12 + lie_start).SetCellValue(p3_back_c_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 8).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 8, tu_start_hang + 8, 10 + lie_start, 11 + lie_start));
                    // Reflection threshold p3_rt_ on row +8.
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(10 + lie_start).SetCellValue("反射門限：");
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(12 + lie_start).SetCellValue(p3_rt_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 9).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 9, tu_start_hang + 9, 10 + lie_start, 11 + lie_start));
                    // End threshold p3_end_t_ on row +9, the last row of the block.
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(10 + lie_start).SetCellValue("結束門限：");
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(12 + lie_start).SetCellValue(p3_end_t_);
                }

                else
                {
                    // Traditional Chinese cursor layout, with cursor distance, attenuation and
                    // attenuation rate in rows +1 to +3 at columns 8/10.
                    if (guangbiao_)
                    {
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // Measurement title over 0–7, cursor title over 8–12.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 8 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("量測條件");
                        // The cursor title goes in column 8, the top-left cell of its merge.
                        sheet_pic.GetRow(hang_part3).GetCell(8 + lie_start).SetCellValue("光標資訊");
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);

                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 6+lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 10+lie_start, 12 + lie_start));
                        // GetCell(lie_start) addresses column 0 of the block, the same cell the
                        // other rows reach with 0 + lie_start.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(lie_start).SetCellValue("波長:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2+lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(4+lie_start).SetCellValue("平均時間：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(6+lie_start).SetCellValue(p3_average_time_);
                        // Cursor distance p3_GB_juli_ at column 10.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(8+lie_start).SetCellValue("距離：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(10+lie_start).SetCellValue(p3_GB_juli_);


                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 10 + lie_start, 12 + lie_start));
                        // Pulse width and backscatter coefficient at 0/2 and 4/6 on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("脈寬:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2+lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(4+lie_start).SetCellValue("回散係數：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(6+lie_start).SetCellValue(p3_back_c_);
                        // Cursor attenuation p3_GB_sj_ at column 10.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(8+lie_start).SetCellValue("衰減：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(10+lie_start).SetCellValue(p3_GB_sj_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 10 + lie_start, 12 + lie_start));
                        // Distance range and reflection threshold on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(lie_start + 0).SetCellValue("距離範圍:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2+lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(4+lie_start).SetCellValue("反射門限：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(6+lie_start).SetCellValue(p3_rt_);
                        // Cursor attenuation rate p3_GB_sjl_, the last cursor value.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(8+lie_start).SetCellValue("衰減率：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(10+lie_start).SetCellValue(p3_GB_sjl_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Only measurement spans in columns 0–7 are merged in rows +4 and +5.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 6 + lie_start, 7 + lie_start));
                        // Refractive index at 0/2 and end threshold at 4/6.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 0).SetCellValue("折射率:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+2).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+4).SetCellValue("結束門限：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start+6).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 6 + lie_start, 7 + lie_start));
                        // The attenuation threshold alone in the last row.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 0).SetCellValue("衰減門限:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start+2).SetCellValue(p3_lt_);
                    }
                    else
                    {
                        // Traditional Chinese no-cursor layout: a full-width title and two pairs
                        // per row.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
                        // Single title merge over columns 0 to 12.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("量測條件:");


                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Four spans per row: 0–1, 2–6, 7–8 and 9–12.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 9 + lie_start, 12 + lie_start));
                        // Wavelength at 0/2, average time at 7/9.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("波長:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2+lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(7+lie_start).SetCellValue("平均時間：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(9+lie_start).SetCellValue(p3_average_time_);

                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 9 + lie_start, 12 + lie_start));
                        // Pulse width and backscatter coefficient on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("脈寬:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2+lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(7+lie_start).SetCellValue("回散係數：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(9+lie_start).SetCellValue(p3_back_c_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 9 + lie_start, 12 + lie_start));
                        // Distance range and reflection threshold on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(0 + lie_start).SetCellValue("距離範圍:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2+lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(7+lie_start).SetCellValue("反射門限：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(9+lie_start).SetCellValue(p3_rt_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 9 + lie_start, 12 + lie_start));
                        // Refractive index and end threshold on row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(0 + lie_start).SetCellValue("折射率:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(2+lie_start).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(7+lie_start).SetCellValue("結束門限：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(9+lie_start).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // All four spans are merged in the last row so its grid matches the rows
                        // above.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 9 + lie_start, 12 + lie_start));
                        // Only the attenuation threshold is written.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(0 + lie_start).SetCellValue("衰減門限:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(2+lie_start).SetCellValue(p3_lt_);
                    }
                }
            }
            else if (WinZhi.Languae_selected == (int)WinZhi.languae.pt_br)
            {

                // Portuguese narrow layout, the last branch tested. It uses the same ten rows and
                // columns 10–12 past lie_start as every narrow layout.
                if (one_p_num_ == 2)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang).CreateCell(i + 10 + lie_start).CellStyle = style_biaoti_2;
                    }
                    sheet_pic.GetRow(tu_start_hang).HeightInPoints = (float)(1.1f*font_biaoti_2.FontHeightInPoints);
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang, tu_start_hang, 10 + lie_start, 12 + lie_start));
                    // Portuguese title in the top-left cell of the 10–12 merge.
                    sheet_pic.GetRow(tu_start_hang).GetCell(10 + lie_start).SetCellValue("Condições da Medição");


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 1).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 1, tu_start_hang + 1, 10 + lie_start, 11 + lie_start));
                    // Comp. de Onda labels the wavelength p3_wave_width_.
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(10 + lie_start).SetCellValue("Comp. de Onda：");
                    sheet_pic.GetRow(tu_start_hang + 1).GetCell(12 + lie_start).SetCellValue(p3_wave_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 2).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 2, tu_start_hang + 2, 10 + lie_start, 11 + lie_start));
                    // Largura de Pulso labels p3_pulse_width_.
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(10 + lie_start).SetCellValue("Largura de Pulso：");
                    sheet_pic.GetRow(tu_start_hang + 2).GetCell(12 + lie_start).SetCellValue(p3_pulse_width_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 3).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 3, tu_start_hang + 3, 10 + lie_start, 11 + lie_start));
                    // Dist. Alcance labels p3_area_distance_.
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(10 + lie_start).SetCellValue("Dist. Alcance：");
                    sheet_pic.GetRow(tu_start_hang + 3).GetCell(12 + lie_start).SetCellValue(p3_area_distance_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 4).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 4, tu_start_hang + 4, 10 + lie_start, 11 + lie_start));
                    // Índice de Grupo labels p3_gi_.
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(10 + lie_start).SetCellValue("Índice de Grupo：");
                    sheet_pic.GetRow(tu_start_hang + 4).GetCell(12 + lie_start).SetCellValue(p3_gi_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 5).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 5, tu_start_hang + 5, 10 + lie_start, 11 + lie_start));
                    // Atenuação labels p3_lt_ on row +5.
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(10 + lie_start).SetCellValue("Atenuação：");
                    sheet_pic.GetRow(tu_start_hang + 5).GetCell(12 + lie_start).SetCellValue(p3_lt_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 6).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 6, tu_start_hang + 6, 10 + lie_start, 11 + lie_start));
                    // Média labels p3_average_time_ on row +6.
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(10 + lie_start).SetCellValue("Média：");
                    sheet_pic.GetRow(tu_start_hang + 6).GetCell(12 + lie_start).SetCellValue(p3_average_time_);


                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 7).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 7, tu_start_hang + 7, 10 + lie_start, 11 + lie_start));
                    // Retroespelhamento labels p3_back_c_ on row +7.
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(10 + lie_start).SetCellValue("Retroespelhamento：");
                    sheet_pic.GetRow(tu_start_hang + 7).GetCell(12 + lie_start).SetCellValue(p3_back_c_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 8).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 8, tu_start_hang + 8, 10 + lie_start, 11 + lie_start));
                    // Reflectância labels p3_rt_ on row +8.
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(10 + lie_start).SetCellValue("Reflectância：");
                    sheet_pic.GetRow(tu_start_hang + 8).GetCell(12 + lie_start).SetCellValue(p3_rt_);

                    for (int i = 0; i < 3; i++)
                    {
                        sheet_pic.GetRow(tu_start_hang + 9).CreateCell(i + 10 + lie_start).CellStyle = style_data_shi;
                    }
                    sheet_pic.AddMergedRegion(new CellRangeAddress(tu_start_hang + 9, tu_start_hang + 9, 10 + lie_start, 11 + lie_start));
                    // Fim de Fibra labels p3_end_t_ on row +9, the final row of the narrow block.
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(10 + lie_start).SetCellValue("Fim de Fibra：");
                    sheet_pic.GetRow(tu_start_hang + 9).GetCell(12 + lie_start).SetCellValue(p3_end_t_);
                }

                else
                {
                    // Portuguese cursor layout. The second header reads Marcador, and the readings
                    // are labelled Distâncias, Perda and Inclinação for p3_GB_juli_, p3_GB_sj_ and
                    // p3_GB_sjl_.
                    if (guangbiao_)
                    {
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        // Header merges 0–7 and 8–12.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 8 + lie_start, 12 + lie_start));
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("Condições da Medição");
                        // Marcador goes in column 8, the top-left cell of the cursor title merge.
                        sheet_pic.GetRow(hang_part3).GetCell(8 + lie_start).SetCellValue("Marcador");
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);

                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Six spans per row, with the cursor reading in the three-column 10–12
                        // span.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1+lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 10 + lie_start, 12 + lie_start));
                        // Wavelength label at column 0 of the block.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(lie_start).SetCellValue("Comp. de Onda:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(4 + lie_start).SetCellValue("Média：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(6 + lie_start).SetCellValue(p3_average_time_);
                        // Distâncias with p3_GB_juli_ at 8/10.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(8 + lie_start).SetCellValue("Distâncias：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(10 + lie_start).SetCellValue(p3_GB_juli_);


                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 10 + lie_start, 12 + lie_start));
                        // Pulse width and backscatter at 0/2 and 4/6 on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("Largura de Pulso:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(4 + lie_start).SetCellValue("Retroespelhamento：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(6 + lie_start).SetCellValue(p3_back_c_);
                        // Perda with p3_GB_sj_ at 8/10.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(8 + lie_start).SetCellValue("Perda：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(10 + lie_start).SetCellValue(p3_GB_sj_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 6 + lie_start, 7 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 8 + lie_start, 9 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 10 + lie_start, 12 + lie_start));
                        // Distance range and reflectance on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(lie_start + 0).SetCellValue("Dist. Alcance:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(4 + lie_start).SetCellValue("Reflectância：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(6 + lie_start).SetCellValue(p3_rt_);
                        // Inclinação with p3_GB_sjl_, the last cursor reading.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(8 + lie_start).SetCellValue("Inclinação：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(10 + lie_start).SetCellValue(p3_GB_sjl_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Rows +4 and +5 merge only within columns 0–7; columns 8–12 stay as
                        // styled single cells.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 6 + lie_start, 7 + lie_start));
                        // Índice de Grupo and Fim de Fibra on row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 0).SetCellValue("Índice de Grupo:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 2).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 4).SetCellValue("Fim de Fibra：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(lie_start + 6).SetCellValue(p3_end_t_);

                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 3 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 4 + lie_start, 5 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 6 + lie_start, 7 + lie_start));
                        // Atenuação with p3_lt_ is the only pair on row +5.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 0).SetCellValue("Atenuação:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(lie_start + 2).SetCellValue(p3_lt_);
                    }
                    else
                    {
                        // Portuguese no-cursor layout: a full-width title and two pairs per row on
                        // spans 0–1, 2–6, 7–8 and 9–12.
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3).CreateCell(i + lie_start).CellStyle = style_biaoti_2;
                        }
                        sheet_pic.GetRow(hang_part3).HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
                        // A single title merge from column 0 to 12.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3, hang_part3, 0 + lie_start, 12 + lie_start));
                        // The title is written into the top-left cell of that merge.
                        sheet_pic.GetRow(hang_part3).GetCell(0 + lie_start).SetCellValue("Condições da Medição:");


                        sheet_pic.GetRow(hang_part3 + 1).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 1).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // Same four-span split as every no-cursor row; widths 2 + 5 + 2 + 4 make
                        // the 13 columns.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 1, hang_part3 + 1, 9 + lie_start, 12 + lie_start));
                        // Comp. de Onda at 0/2 and Média at 7/9.
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(0 + lie_start).SetCellValue("Comp. de Onda:");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(2 + lie_start).SetCellValue(p3_wave_width_);
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(7 + lie_start).SetCellValue("Média：");
                        sheet_pic.GetRow(hang_part3 + 1).GetCell(9 + lie_start).SetCellValue(p3_average_time_);

                        sheet_pic.GetRow(hang_part3 + 2).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 2).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 2, hang_part3 + 2, 9 + lie_start, 12 + lie_start));
                        // Largura de Pulso and Retroespelhamento on row +2.
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(0 + lie_start).SetCellValue("Largura de Pulso:");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(2 + lie_start).SetCellValue(p3_pulse_width_);
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(7 + lie_start).SetCellValue("Retroespelhamento：");
                        sheet_pic.GetRow(hang_part3 + 2).GetCell(9 + lie_start).SetCellValue(p3_back_c_);

                        sheet_pic.GetRow(hang_part3 + 3).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 3).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 3, hang_part3 + 3, 9 + lie_start, 12 + lie_start));
                        // Dist. Alcance and Reflectância on row +3.
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(0 + lie_start).SetCellValue("Dist. Alcance:");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(2 + lie_start).SetCellValue(p3_area_distance_);
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(7 + lie_start).SetCellValue("Reflectância：");
                        sheet_pic.GetRow(hang_part3 + 3).GetCell(9 + lie_start).SetCellValue(p3_rt_);

                        sheet_pic.GetRow(hang_part3 + 4).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 4).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 4, hang_part3 + 4, 9 + lie_start, 12 + lie_start));
                        // Índice de Grupo and Fim de Fibra on row +4.
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(0 + lie_start).SetCellValue("Índice de Grupo:");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(2 + lie_start).SetCellValue(p3_gi_);
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(7 + lie_start).SetCellValue("Fim de Fibra：");
                        sheet_pic.GetRow(hang_part3 + 4).GetCell(9 + lie_start).SetCellValue(p3_end_t_);


                        sheet_pic.GetRow(hang_part3 + 5).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
                        for (int i = 0; i <= 12; i++)
                        {
                            sheet_pic.GetRow(hang_part3 + 5).CreateCell(i + lie_start).CellStyle = style_data_shi;
                        }
                        // The last row merges all four spans, keeping the grid even though only
                        // one pair is written.
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 0 + lie_start, 1 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 2 + lie_start, 6 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 7 + lie_start, 8 + lie_start));
                        sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part3 + 5, hang_part3 + 5, 9 + lie_start, 12 + lie_start));
                        // Atenuação with p3_lt_ ends the block at hang_part3 + 5.
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(0 + lie_start).SetCellValue("Atenuação:");
                        sheet_pic.GetRow(hang_part3 + 5).GetCell(2 + lie_start).SetCellValue(p3_lt_);
                    }
                }
            }


        }
    }
}
