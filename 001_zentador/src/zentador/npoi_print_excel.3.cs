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
        /// Inserts picture file number i from pics_got_path_ over the chart area. Every row from
        /// tu_start_hang to tu_end_hang - 1 must already exist, since GetRow is used without
        /// creating rows.
        /// </summary>
        public void print_part2(int i)
            {
                for (int j = tu_start_hang; j < tu_end_hang; j++)
                {
                    // Row height is 1.1 times the data font, so a 10 pt font gives 11 pt rows.
                    sheet_pic.GetRow(j).HeightInPoints = (float)(font_data.FontHeightInPoints * 1.1);
                }
                anchor_pic = new HSSFClientAnchor(0, 0, 0, 0, tu_start_lie, tu_start_hang, tu_end_lie, tu_end_hang);
                // With two charts per page the area loses 4 columns and 4 rows, and dx2 of 900
                // reaches partly into the last column.
                if (one_p_num_ == 2) anchor_pic = new HSSFClientAnchor(0, 0, 900, 0, tu_start_lie, tu_start_hang, tu_end_lie - 4, tu_end_hang - 4);
                // Any other tu_type_ value inserts no picture.
                switch (tu_type_)
                {
                    case pics_type.BMP:
                        patriarch_pic.CreatePicture(anchor_pic, hssfworkbook.AddPicture(
                            System.IO.File.ReadAllBytes(pics_got_path_ + i + ".Bmp"),
                            PictureType.JPEG));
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
    }
}
