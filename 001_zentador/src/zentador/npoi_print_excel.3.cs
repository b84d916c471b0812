/*
 * Places one picture file into a block of cells and writes a localized event table, both on
 * sheet_pic of hssfworkbook. Both methods read shared fields set elsewhere: tu_* bounds,
 * lie_start, hang_part4 and the styles. The rows they touch are fetched with GetRow and not
 * created here, so they must already exist in sheet_pic. print_part4 writes a title row, a header
 * row and then one row per event, each through write_part4_row.
 */
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using NPOI.POIFS.FileSystem;
using NPOI.HPSF;
namespace zentador
{
    internal partial class npoi_print_excel
    {
        /// <summary>
        /// The argument i picks the file. For example, i = 3 with a JPEG type reads pics_got_path_
        /// + "3.jpg".
        /// </summary>
        public void print_part2(int i)
            {
                for (int j = tu_start_hang; j < tu_end_hang; j++)
                {
                    // Rows tu_start_hang through tu_end_hang - 1 get 1.1 times the data font
                    // height, so a 10 pt font gives 11 pt rows.
                    sheet_pic.GetRow(j).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1);
                }
                anchor_pic = new HSSFClientAnchor(0, 0, 0, 0, tu_start_lie, tu_start_hang, tu_end_lie, tu_end_hang);
                // When one_p_num_ is 2, the picture ends four columns and four rows earlier, with
                // an offset of 900 into the end column.
                if (one_p_num_ == 2) anchor_pic = new HSSFClientAnchor(0, 0, 900, 0, tu_start_lie, tu_start_hang, tu_end_lie - 4, tu_end_hang - 4);
                // A type with no matching case adds no picture, but the rows are still resized.
                switch (tu_type_)
                {
                    case pics_type.BMP:
                        // BMP data is stored with the DIB picture type.
                        patriarch_pic.CreatePicture(anchor_pic, hssfworkbook.AddPicture(
                            System.IO.File.ReadAllBytes(pics_got_path_ + i + ".Bmp"),
                            PictureType.DIB));
                        break;
                    case pics_type.JPEG:
                        patriarch_pic.CreatePicture(anchor_pic, hssfworkbook.AddPicture(
                            System.IO.File.ReadAllBytes(pics_got_path_ + i + ".jpg"),
                            PictureType.JPEG));
                        break;
                    case pics_type.PNG:
                        patriarch_pic.CreatePicture(anchor_pic, hssfworkbook.AddPicture(
                            System.IO.File.ReadAllBytes(pics_got_path_ + i + ".Png"),
                            PictureType.PNG));
                        break;
                }

            }

        /// <summary>
        /// Writes the event table at hang_part4 over columns lie_start to lie_start + 12: its
        /// title, the seven column titles, then one row per event.
        /// </summary>
        public void print_part4()
        {
            string[][] titles =
            {
                new[] { "Event List", "Event No.", "Event Type", "Distance(km)", "Loss(dB)", "Return Loss(dB)", "Slope(dB/km)", "Cumulative Loss(dB)" },
                new[] { "事件列表", "序号", "类型", "距离(km)", "损耗(dB)", "反射(dB)", "衰减率(dB/km)", "累计损耗(dB)" },
                new[] { "Список событий", "номер", "тип", "длина(km)", "потери(dB)", "рефлекс(dB)", "уклон(dB/km)", "Общие потери(dB)" },
                new[] { "事件清單", "序號", "類型", "距離(km)", "損耗(dB)", "反射(dB)", "衰減率(dB/km)", "累計損耗(dB)" },
                new[] { "Lista de Eventos", "No.", "TipoEvento", "Dist.(km)", "Perda(dB)", "PerdaRetorn(dB)", "Slope(dB/km)", "Perda Acumulada(dB)" },
            };
            // A language index outside the table writes nothing at all, not even the title row.
            if (WinZhi.Languae_selected < 0 || WinZhi.Languae_selected >= titles.Length)
                return;
            string[] title = titles[WinZhi.Languae_selected];

            IRow row = sheet_pic.GetRow(hang_part4);
            row.HeightInPoints = (float)(1.1f * font_biaoti_2.FontHeightInPoints);
            // All 13 cells from lie_start to lie_start + 12 are created and styled before they are
            // merged into one title cell.
            for (int i = 0; i <= 12; i++)
                row.CreateCell(i + lie_start).CellStyle = style_biaoti_2;
            sheet_pic.AddMergedRegion(new CellRangeAddress(hang_part4, hang_part4, lie_start, 12 + lie_start));
            row.GetCell(lie_start).SetCellValue(title[0]);

            // Seven columns of two cells each, the last of one.
            string[] line = new string[7];
            // Items 1 to 7 of the title array become the header line, which sits just below the
            // title.
            System.Array.Copy(title, 1, line, 0, 7);
            write_part4_row(hang_part4 + 1, line);
            // Event r goes to row hang_part4 + 2 + r, so the first event lands two rows below the
            // title.
            for (int r = 0; r < p4_rows_.Rows.Count; r++)
            {
                object[] cells = p4_rows_.Rows[r].ItemArray;
                // Each row needs at least seven items. The p4_ fields are overwritten for each
                // row, so after the loop they hold the last event's values.
                p4_no_ = cells[0].ToString();
                p4_type_ = cells[1].ToString();
                p4_distance_ = cells[2].ToString();
                p4_lost_ = cells[3].ToString();
                p4_re_ = cells[4].ToString();
                p4_lo_ = cells[5].ToString();
                p4_lo_sum_ = cells[6].ToString();
                write_part4_row(hang_part4 + 2 + r, new[] { p4_no_, p4_type_, p4_distance_, p4_lost_, p4_re_, p4_lo_, p4_lo_sum_ });
            }
        }

        private void write_part4_row(int hang, string[] values)
        {
            IRow row = sheet_pic.GetRow(hang);
            row.HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1f);
            for (int i = 0; i <= 12; i++)
                row.CreateCell(i + lie_start).CellStyle = style_data_shi;
            for (int i = 0; i < 7; i++)
            {
                // Values 0 to 5 each span a merged pair of columns. For example, value 3 covers
                // lie_start + 6 and lie_start + 7, while the seventh value sits alone at lie_start
                // + 12.
                if (i < 6)
                    sheet_pic.AddMergedRegion(new CellRangeAddress(hang, hang, 2 * i + lie_start, 2 * i + 1 + lie_start));
                row.GetCell(2 * i + lie_start).SetCellValue(values[i]);
            }
        }
    }
}
