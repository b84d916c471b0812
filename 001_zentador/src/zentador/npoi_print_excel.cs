/*
 * Writes an .xls workbook through NPOI's HSSF model, with one sheet for each trace passed to the
 * constructor. The constructor only stores the header texts, part flags, picture settings and
 * traces. excel_print then calls initia_excel once to build fonts and styles sized by traces per
 * page. For each trace it creates a sheet, lets set_sheet fill the per-sheet fields, rows and
 * drawing, and runs the enabled print_part methods. Finally write_to_excel saves the workbook to
 * fullname_. The sheet, drawing and part 3 and part 4 fields are overwritten for each trace, so a
 * sheet's set_sheet must run before its print parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SorInternal;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace zentador
{
    partial class npoi_print_excel
    {
        /// <summary>
        /// The constructor sets the other three flags but not this one, so part 1 is written on
        /// every sheet unless this initializer changes.
        /// </summary>
        private bool part1_print_ = true;
        private bool part2_print_ = true;
        private bool part3_print_ = false;  //打印衰减曲线
        private bool part4_print_ = true;

        private string excel_out_path_;
        /// <summary>
        /// Path prefix of the trace pictures, taken from the constructor.
        /// </summary>
        private string pics_got_path_;
        private string excel_name_;
        private string excel_folder_;

        /// <summary>
        /// Top-left cell of a sheet's layout; set_sheet resets both to 0 for every sheet.
        /// </summary>
        private int hang_start;
        private int lie_start;

        /// <summary>
        /// Picture area that set_sheet derives for each sheet: rows 7 to 39 (one row above
        /// hang_part3) and columns 0 to 13.
        /// </summary>
        private int tu_start_hang;
        private int tu_end_hang;
        private int tu_start_lie;
        private int tu_end_lie;

        /// <summary>
        /// Fixed first rows of the conditions block and the events block; set_sheet creates rows up
        /// to hang_part4 plus 2 plus the trace's event count.
        /// </summary>
        private int hang_part3=40;
        private int hang_part4=48;

        /// <summary>
        /// Holds only the sheet currently being written; excel_print replaces it before each
        /// set_sheet call.
        /// </summary>
        private NPOI.SS.UserModel.ISheet sheet_pic;

        private NPOI.HSSF.UserModel.HSSFClientAnchor anchor_pic;

        //First Font set_file
        private NPOI.SS.UserModel.IFont font_biaoti;
        /// <summary>
        /// Each style is built in initia_excel around the font declared just above it.
        /// </summary>
        private NPOI.SS.UserModel.ICellStyle style_biaoti;

        private NPOI.SS.UserModel.IFont font_biaoti_2;
        private NPOI.SS.UserModel.ICellStyle style_biaoti_2;

        private NPOI.SS.UserModel.IFont font_data;
        private NPOI.SS.UserModel.ICellStyle style_data;
        private NPOI.SS.UserModel.IFont font_data_shi;
        private NPOI.SS.UserModel.ICellStyle style_data_shi;

        /// <summary>
        /// Equals traces.Count and bounds the sheet loop in excel_print.
        /// </summary>
        private int pics_num_;
        //此处为第一部分
        private string project_name_, date_, test_position_, fiber_sort_, fiber_name_, fiber_type_, file_name_, pro_operator_, fiber_num_;

        //此处为第三部分 数据
        private DateTime Sor_Date_Time;

        private string p3_wave_width_,
                        p3_average_time_,
                        p3_pulse_width_,
                        p3_back_c_,
                        p3_area_distance_,
                        p3_rt_,
                        p3_gi_,
                        p3_end_t_,
                        p3_lt_;

        //此处为第四部分
        private string p4_no_,
                        p4_type_,
                        p4_distance_,
                        p4_lost_,
                        p4_re_,
                        p4_lo_,
                        p4_lo_sum_;

        //此处为成图
        public enum pics_type
        {
            hand_pic,
            machine_pic,
            BMP,
            JPEG,
            PNG
        }
        /// <summary>
        /// Picture format chosen by the caller through the constructor.
        /// </summary>
        private pics_type tu_type_;  //表示图片的类型

        /// <summary>
        /// Drawing of the current sheet, recreated by set_sheet for every sheet.
        /// </summary>
        private NPOI.HSSF.UserModel.HSSFPatriarch patriarch_pic;


        /// <summary>
        /// one_p_num_ is traces per page and is replaced in the constructor. lie_width_ is set only
        /// by the switch in initia_excel and stays 0 for other one_p_num_ values.
        /// </summary>
        int file_num_,
            one_p_num_ = 1,
            page_num_,
            file_start_hang_,
            file_start_lie_,
            lie_width_,
            tu_kuan_,
            tu_gao_;

        /// <summary>
        /// True when the current trace carries cursor readings (file version 205 or later).
        /// </summary>
        bool guangbiao_;


        /// <summary>
        /// Distance, loss and loss rate between the A and B cursors, formatted in set_sheet.
        /// </summary>
        string p3_GB_juli_, p3_GB_sj_, p3_GB_sjl_;//光标相关变量
        /// <summary>
        /// True only while sheet 0 is being written.
        /// </summary>
        bool p1_first_; //第一个Excel页部分打印的控制

        /// <summary>
        /// Computes the page count and creates the four fonts and their styles in hssfworkbook. It
        /// must run before any print part uses a style.
        /// </summary>
        public void initia_excel()
        {
            // Rounds file_num_ / one_p_num_ up: 5 traces at 2 per page give 5 / 2 + 1 = 3 pages,
            // and 4 at 2 give 2. A one_p_num_ of 0 throws DivideByZeroException here.
            if (file_num_ % one_p_num_ == 0)
                page_num_ = file_num_ / one_p_num_;
            else
                page_num_ = file_num_ / one_p_num_ + 1;

            font_biaoti = hssfworkbook.CreateFont();
            // Language 1 and 3 map to 宋体, 2 to Tahoma, and 0 and 4 to Times New Roman. Any other
            // value sets no font name, and the same mapping repeats for each font below.
            if (WinZhi.Languae_selected == 1)
            {
                font_biaoti.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 2)
            {
                font_biaoti.FontName = "Tahoma";
            }
            else if (WinZhi.Languae_selected == 0)
            {
                font_biaoti.FontName = "Times New Roman";
            }
            else if (WinZhi.Languae_selected == 3)
            {
                font_biaoti.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 4)
            {
                font_biaoti.FontName = "Times New Roman";
            }
            
            // This size and the ones set below for the other fonts hold only when one_p_num_ is
            // not 1, 2, 4 or 6, because the switch overrides them.
            font_biaoti.FontHeightInPoints = 20;
            style_biaoti = hssfworkbook.CreateCellStyle();
            style_biaoti.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            style_biaoti.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti.SetFont(font_biaoti);

            font_biaoti_2 = hssfworkbook.CreateFont();
            if (WinZhi.Languae_selected == 1)
            {
                font_biaoti_2.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 2)
            {
                font_biaoti_2.FontName = "Tahoma";
            }
            else if (WinZhi.Languae_selected == 0)
            {
                font_biaoti_2.FontName = "Times New Roman";
            }
            else if (WinZhi.Languae_selected == 3)
            {
                font_biaoti_2.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 4)
            {
                font_biaoti_2.FontName = "Times New Roman";
            }
            
            font_biaoti_2.FontHeightInPoints = 10;
            style_biaoti_2 = hssfworkbook.CreateCellStyle();
            style_biaoti_2.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            style_biaoti_2.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti_2.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti_2.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti_2.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            style_biaoti_2.SetFont(font_biaoti_2);

            font_data = hssfworkbook.CreateFont();
            if (WinZhi.Languae_selected == 1)
            {
                font_data.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 2)
            {
                font_data.FontName = "Tahoma";
            }
            else if (WinZhi.Languae_selected == 0)
            {
                font_data.FontName = "Times New Roman";
            }
            else if (WinZhi.Languae_selected == 3)
            {
                font_data.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 4)
            {
                font_data.FontName = "Times New Roman";
            }
            
            font_data.FontHeightInPoints = 12;
            style_data = hssfworkbook.CreateCellStyle();
            style_data.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data.SetFont(font_data);

            font_data_shi = hssfworkbook.CreateFont();
            if (WinZhi.Languae_selected == 1)
            {
                font_data_shi.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 2)
            {
                font_data_shi.FontName = "Tahoma";
            }
            else if (WinZhi.Languae_selected == 0)
            {
                font_data_shi.FontName = "Times New Roman";
            }
            else if (WinZhi.Languae_selected == 3)
            {
                font_data_shi.FontName = "宋体";
            }
            else if (WinZhi.Languae_selected == 4)
            {
                font_data_shi.FontName = "Times New Roman";
            }
            
            font_data_shi.FontHeightInPoints = 12;
            style_data_shi = hssfworkbook.CreateCellStyle();
            style_data_shi.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data_shi.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data_shi.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data_shi.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
            style_data_shi.SetFont(font_data_shi);
            style_data_shi.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;

            // Shrinks the fonts as more traces share a page. Title sizes run 15, 12, 10, 8 and
            // data sizes 12, 10, 8, 6 for 1, 2, 4 and 6 traces.
            switch (one_p_num_)
            {
                case 1:
                    {
                        font_biaoti.FontHeightInPoints = 15;
                        font_data.FontHeightInPoints = 12;
                        font_data_shi.FontHeightInPoints = 12;
                        font_biaoti_2.FontHeightInPoints = 13;

                        lie_width_ = 8;
                        break;
                    }

                case 2:
                    {
                        font_biaoti.FontHeightInPoints = 12;
                        font_data.FontHeightInPoints = 10;
                        font_data_shi.FontHeightInPoints = 10;
                        lie_width_ = 8;
                        font_biaoti_2.FontHeightInPoints = 11;
                        break;
                    }

                case 4:
                    {
                        font_biaoti.FontHeightInPoints = 10;
                        font_data.FontHeightInPoints = 8;
                        font_data_shi.FontHeightInPoints = 8;
                        lie_width_ = 4;
                        font_biaoti_2.FontHeightInPoints = 9;
                        break;
                    }

                case 6:
                    {
                        font_biaoti.FontHeightInPoints = 8;
                        font_data.FontHeightInPoints = 6;
                        font_data_shi.FontHeightInPoints = 6;
                        lie_width_ = 4;
                        font_biaoti_2.FontHeightInPoints = 7;
                        break;
                    }

                // Any other count keeps the sizes set above and leaves lie_width_ unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the whole workbook and saves it. Calling it again on the same instance would add
        /// a second set of sheets with the same names to hssfworkbook.
        /// </summary>
        public void excel_print()
        {

            initia_excel();
            //每行表示一个文件！
            for (int i = 0; i < pics_num_; i++)
            {

                // Sheet names are made unique by the trace index: Sheet_pic0, Sheet_pic1 and so
                // on.
                sheet_pic = hssfworkbook.CreateSheet("Sheet_pic" + i);
                // Must come before the print parts, since it creates the rows and drawing they
                // write into and loads this trace's values.
                set_sheet(i);

                //此处开始打印表头第一部分
                if (part1_print_ == true)
                    print_part1();

                if (part2_print_ == true)
                    print_part2(i);

                if (part3_print_ == true)
                    print_part3();

                if (part4_print_ == true)
                    print_part4();

            }

            //写入excel
            write_to_excel();
        }

        /// <summary>
        /// FileMode.Create makes the file at fullname_, or truncates it if it already exists,
        /// before the workbook is written.
        /// </summary>
        public void write_to_excel()
        {
            //写入Excel
            FileStream filestream_pic = new FileStream(fullname_, FileMode.Create);
            hssfworkbook.Write(filestream_pic);
            filestream_pic.Close();
        }

        /// <summary>
        /// Full path of the output .xls file.
        /// </summary>
        string fullname_;

        /// <summary>
        /// One workbook per instance; every sheet, font and style is created in it.
        /// </summary>
        private HSSFWorkbook hssfworkbook = new HSSFWorkbook();
        // The traces, one a sheet, with their event rows in UITable; the first one's fiber number.
        private List<Fiber.SorData> traces_;
        /// <summary>
        /// Fiber number printed for sheet 0; sheet i gets fiber_start_ + i.
        /// </summary>
        private int fiber_start_;
        // The event rows print_part4 writes for the sheet being written.
        private DataTable p4_rows_;

        /// <summary>
        /// Takes the output file, the report header, the traces a page and the parts to write, the
        /// path prefix and type of the trace pictures (one a trace, numbered from 0), the traces
        /// and the first trace's fiber number.
        /// </summary>
        public npoi_print_excel(string fullname, string project_name, string date, string test_position, string pro_operator,
            string fiber_sort, string fiber_name, string fiber_type, int one_p_num, bool part2_print, bool part3_print, bool part4_print,
            string pics_got_path, pics_type tu_type, List<Fiber.SorData> traces, int fiber_start)
        {
            fullname_ = fullname;
            project_name_ = project_name;
            date_ = date;
            test_position_ = test_position;
            pro_operator_ = pro_operator;
            fiber_sort_ = fiber_sort;
            fiber_name_ = fiber_name;
            fiber_type_ = fiber_type;
            one_p_num_ = one_p_num;
            part2_print_ = part2_print;
            part3_print_ = part3_print;
            part4_print_ = part4_print;
            pics_got_path_ = pics_got_path;
            tu_type_ = tu_type;
            traces_ = traces;
            // A null traces list throws NullReferenceException here. An empty list writes a
            // workbook without sheets.
            file_num_ = pics_num_ = traces.Count;
            fiber_start_ = fiber_start;
        }

        /// <summary>
        /// Sets sheet i's trace fields and positions, and makes the rows and the drawing the parts
        /// write into: six header rows (two after the first sheet), the picture below them to
        /// hang_part3, the conditions at hang_part3 and the events at hang_part4.
        /// </summary>
        private void set_sheet(int i)
        {
            // SorDeliver carries the measurement header and the distance and dB arrays read below.
            Fiber.SorData trace = traces_[i];
            SorDeliver sor = trace.sorDeliver;
            p1_first_ = i == 0;
            hang_start = 0;
            lie_start = 0;
            // Leaves rows 0 to 6 for the header above the picture.
            tu_start_hang = hang_start + 7;
            tu_end_hang = hang_part3 - 1;
            tu_start_lie = lie_start;
            tu_end_lie = lie_start + 13;
            p4_rows_ = trace.UITable;
            // Rows are created in advance so the parts can fetch them by index. With 5 events,
            // rows 0 to 48 + 2 + 5 = 55 exist.
            for (int r = 0; r <= hang_part4 + 2 + p4_rows_.Rows.Count; r++)
                sheet_pic.CreateRow(r);
            // A sheet has a single drawing, so it is created once per sheet before any picture is
            // placed.
            patriarch_pic = (HSSFPatriarch)sheet_pic.CreateDrawingPatriarch();

            file_name_ = trace.FileName;
            // With fiber_start_ 3, sheet 2 is printed as fiber 5.
            fiber_num_ = (fiber_start_ + i).ToString();
            Sor_Date_Time = Form3.IntToTime(sor.sr.iSORTime.ToString());
            // The measurement conditions as the printed report gives them.
            p3_wave_width_ = sor.sr.iWL + " nm";
            p3_average_time_ = sor.sr.iAT + " s";
            p3_pulse_width_ = sor.sr.iPW + " ns";
            // The backscatter coefficient and the reflection threshold below are printed with
            // their sign flipped.
            p3_back_c_ = (-sor.sr.fBC).ToString();
            p3_area_distance_ = sor.sr.iRD + " m";
            p3_rt_ = (-sor.sr.fRT) + " dB";
            p3_gi_ = sor.sr.fIOR.ToString();
            p3_end_t_ = sor.sr.fET + " dB";
            p3_lt_ = sor.sr.fLT + " dB";
            // The cursor readings, which files from version 205 carry.
            guangbiao_ = sor.ad.sorVersion >= 205;
            if (guangbiao_)
            {
                // Reads the distance and level at the A and B cursor indexes; both must lie inside
                // DistanceArray and dBArray.
                double a = sor.DistanceArray[sor.ad.markAIndex], b = sor.DistanceArray[sor.ad.markBIndex];
                double a1 = sor.dBArray[sor.ad.markAIndex], b1 = sor.dBArray[sor.ad.markBIndex];
                // Example: A at 1.000 km and -10.0 dB, B at 3.000 km and -10.7 dB give 2.000 km,
                // 0.700 dB and a rate of 0.35 dB/km.
                double rate = Math.Abs((b1 - a1) / (b - a));
                p3_GB_juli_ = Form3.ToFixed(Math.Abs(b - a), 3) + " km";
                p3_GB_sj_ = Form3.ToFixed(Math.Abs(b1 - a1), 3) + " dB";
                // Rates outside 0 to 100 print as -.--. That includes cursors on the same
                // distance, where the double division yields infinity or NaN and both comparisons
                // fail.
                p3_GB_sjl_ = rate > 0 && rate < 100 ? Form3.ToFixed(rate, 4) + " dB/km" : "-.--";
            }
        }

    }//大结束
}
