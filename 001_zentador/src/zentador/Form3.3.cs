/*
 * Prints one sheet per PrintPage call for the measurement files listed in listView2. The same
 * layout exists in five label languages, chosen by WinZhi.Languae_selected. Each call loads every
 * file for the sheet through openfile and draws a report header, the trace image, the measurement
 * conditions and an event table into that file's slot. Form fields carry state between calls:
 * file_printed_num and page_printed_num mark progress, and guangxianxinhao numbers fibres across
 * the job. e.HasMorePages stays true until page_need_print_num sheets are done. Then the counters
 * and yulan_1 reset so the next job starts from the first file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace zentador
{
    /// <summary>
    /// 原始曲线窗口
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // 中文打印
            if (WinZhi.Languae_selected == 1)
            {
                // 需要打印文件数
                file_need_print_num = listView2.Items.Count;
                // 一页打印数
                one_page_print_num = 4;
                // The default of 4 stands unless one of the radio buttons is checked. The four
                // checks run in this order, so if more than one reported Checked, the last true
                // one would decide. radioButton4, six files per page, would take precedence over
                // the rest.
                if (radioButton1.Checked) one_page_print_num = 1;    // 每页打印1份数据
                if (radioButton2.Checked) one_page_print_num = 2;   // 每页打印2份数据
                if (radioButton3.Checked) one_page_print_num = 4;   // 每页打印4份数据
                if (radioButton4.Checked) one_page_print_num = 6;   // 每页打印6份数据

                // 需要打印页数
                if (file_need_print_num <= one_page_print_num) page_need_print_num = 1;
                else if (file_need_print_num % one_page_print_num != 0) page_need_print_num = file_need_print_num / one_page_print_num + 1;
                else page_need_print_num = file_need_print_num / one_page_print_num;
                // 页数为1
                if (yulan_1) page_need_print_num = 1;

                // page_need_print_num, set just above, is a ceiling division of the file count by
                // the slots per page. For example, 10 files at 4 per page give 10 / 4 + 1 = 3
                // pages, 8 files give exactly 2, and 3 files give 1. When yulan_1 is true, the
                // count is cut to a single page whatever the file count. The 700 by 1100 block is
                // the report area that every layout divides into slots.
                int width = 700, height = 1100;   // 页面宽高
                int width1 = width, height1 = height;
                // x and y centre the report area on the sheet. PageBounds is measured in
                // hundredths of an inch, so an 850 by 1100 letter sheet gives x = 425 - 350 = 75
                // and y = 550 - 550 = 0. The per-slot switch inside the loop overwrites both
                // before anything is drawn, so these first values are only a starting point.
                int x = e.PageBounds.Width / 2 - width / 2;   // 水平坐标
                int y = e.PageBounds.Height / 2 - height / 2; // 垂直坐标

                // Event table column headings sit outside the per-file loop because every file on
                // the page shares them. In this branch each heading carries its unit in
                // parentheses, so the table needs only one heading row. The English and Portuguese
                // branches print units on a second row instead.
                string str_SheJianCeCeBiao = "事件列表";
                string str_XuHao = "序号";
                string str_LeiXing = "类型";
                string str_JuLi = "距离(km)";
                string str_SunHao = "损耗(dB)";
                string str_FanShe = "反射(dB)";
                string str_RateValue = "衰减率(dB/km)";
                string str_Cumulative = "累计损耗(dB)";

                // 横坐标增加
                int plusX = 0;

                // 是否按控制打印分为四部分
                part_1 = true;
                // The three checkboxes decide which sections each file gets: part_2 the trace
                // image, part_3 the measurement conditions, part_4 the event table. They are read
                // on every page, so changing a checkbox during a multi-page job would change later
                // sheets. The slot-0 header and the file name lines are drawn whatever these flags
                // say.
                part_2 = this.checkBox1.Checked;
                part_3 = this.checkBox3.Checked;
                part_4 = this.checkBox2.Checked;

                // 设置打印格式相关参数
                int printWordSize = 9;    // 打印文字的大小
                // These defaults are replaced in the switch below for each of the layouts the
                // radio buttons produce. lineDValue is recomputed from the font size right after
                // the switch. xieXianValue is subtracted from the y of every box and rule, so a
                // larger value lifts the borders higher above the text rows they frame.
                int lineDValue = 1;      // 打印线条线宽
                int returnStringHeight = 4;  // 行距值
                int xieXianValue = 1;       // 斜线高度
                int printedTableWordSize = 9;//已打印的表格文字大小

                // Fewer files per page means a bigger slot and larger type. width1 is the slot
                // width used to place the conditions and table columns: the full 700 for 1 or 2
                // files, and 350 for 4 or 6. The page header, by contrast, always spans the whole
                // 700 width, since it uses width rather than width1.
                switch (one_page_print_num)
                {
                    case 1: //每页打印1个文件
                        width1 = width;
                        height1 = height;

                        // One file per page uses the largest settings in the switch. Body and
                        // table text are 10 point, rows get 4 units of extra spacing, and borders
                        // are lifted 2 units above the text they frame.
                        printWordSize = 10;    // 打印文字的大小
                        returnStringHeight = 4;  // 行距值
                        xieXianValue = 2;      // 斜线高度

                        printedTableWordSize = 10;//已打印的表格文字大小

                        break;
                    case 2: //每页打印2个文件
                        width1 = width;
                        height1 = height / 2;

                        // Two per page gives each file the full 700 width but half the 1100
                        // height. Body text drops to 6 points and table text to 5, and the spacing
                        // and border lift are halved to keep the rows tight.
                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 4: //每页打印4个文件
                        width1 = width / 2;
                        height1 = height / 2;

                        // Four per page gives each file a 350 by 550 quadrant. Type sizes match
                        // the two-per-page layout, but the narrower width1 halves every column
                        // offset in the conditions and table sections.
                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 6://每页打印6个文件
                        width1 = width / 2;
                        height1 = height / 3;
                        // Six per page makes two columns of three rows, each slot 350 wide and
                        // 1100 / 3 = 366 high in integer arithmetic. It uses the smallest type,
                        // only 1 unit of extra spacing and no border lift.
                        printWordSize = 4;    // 打印文字的大小
                        returnStringHeight = 1;  // 行距值
                        printedTableWordSize = 4;//已打印的表格文字大小
                        xieXianValue = 0;       // 斜线高度

                        break;
                    case 8://每页打印8个文件
                        width1 = width / 2;
                        height1 = height / 4;
                        //打印文字的大小
                        printWordSize = 4;
                        break;
                }
                // Integer division ties pen width to body text size. For the one-per-page layout
                // 10 / 10 = 1, while the denser layouts give 6 / 10 = 0 and 4 / 10 = 0.
                lineDValue = printWordSize / 10;

                // 设置绘图环境
                Graphics formGraphics = e.Graphics;
                // A gradient running from black to black paints as solid black, so this brush
                // behaves like a plain black one. It paints the report body text and table cells
                // here. The column headings, file name lines, page number and version use
                // Brushes.Black.
                LinearGradientBrush drawLGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                // printFont is a fixed 12-point bold font for the title. Its Height also appears
                // in nearly every vertical offset below the header, so changing its size moves the
                // trace, the conditions box and the table. printFont1 carries the body size the
                // layout switch picked.
                Font printFont = new Font("宋体", 12, FontStyle.Bold);
                Font printFont1 = new Font("宋体", printWordSize);
                formGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // 设置打印行距
                int returnStringHeight1 = printFont1.Height + returnStringHeight;
                // returnStringHeight1 is the height of one text row: body font height plus the
                // extra spacing. A 10-pixel font with 2 units of spacing, for instance, gives rows
                // 12 apart. returnStringHeight2 holds the same value and is added alongside
                // returnStringHeight1 in the offset sums below, so it counts as one more row.
                int returnStringHeight2 = returnStringHeight1;

                // 左右边距
                int leftMargin = this.leftMargins;
                Pen guangxianGuihuaLinePen = new Pen(Color.Red, lineDValue);        // 光纤规划文字下划线
                // The blue pen, with the width computed above, draws every box, rule and table
                // line in this branch.
                Pen guangLanWordPen = new Pen(Color.Blue, lineDValue);           // 蓝色边框的曲线下划线

                int tChartHeight1 = width1 - width1 / 4;// 截图缩小

                #region 每页打印的份数
                // 每页打印4份数据

                //设置打印格式

                if (page_printed_num == 0)
                {
                    // Fibre numbering is seeded only on the first page of a job, while
                    // page_printed_num is still 0. TryParse leaves 0 when textBox9 is empty or not
                    // a whole number, and 0 is raised to 1. So "12" starts the job at 12, and
                    // "abc", "" or "0" all start at 1.
                    int.TryParse(this.textBox9.Text, out guangxianxinhao);
                    if (guangxianxinhao == 0)
                        guangxianxinhao = 1;
                }

                // Each pass prints one file into slot j of this sheet. file_printed_num is a form
                // field, not a local, so the loop resumes where the previous page stopped. It
                // breaks as soon as the last file is printed, which leaves the remaining slots of
                // the final sheet empty.
                for (int j = 0; j < one_page_print_num; j++)
                {
                    // Both tables are emptied before openfile runs, so nothing left from the
                    // previous slot's file can appear in this slot's event table.
                    table1.Clear();
                    sorData.UITable.Clear();
                    // openfile gets the list item's ToolTipText, while the item's Text is what is
                    // printed as the file name further down. Every sorData value read below
                    // therefore reflects the file loaded here, which is why loading happens before
                    // any label is built.
                    openfile(listView2.Items[file_printed_num].ToolTipText);
                    string strLanGuangXian = "";
                    // pTableY takes the on-screen chart's height. The conditions box and table
                    // offsets then start below a trace printed at that same size. Resizing tChart1
                    // on screen therefore moves everything under the trace on paper.
                    int pTableY = tChart1.Height;
                    Font printFont2 = new Font("宋体", printedTableWordSize);

                    // 打印格式设置
                    string str_JianCeTiaoJian = "测量条件";
                    string str_GuangBiaoXinXi = "光标信息";

                    // Condition lines are built from the loaded file's settings for wavelength,
                    // averaging time, pulse width, range, index and thresholds. The backscatter
                    // coefficient and reflectance threshold are printed with their sign flipped,
                    // so a stored -80 prints as 80.
                    strLanGuangXian = "波长     " + sorData.sorDeliver.sr.iWL.ToString() + " nm";
                    string strPingJunShiJian = "平均时间 " + sorData.sorDeliver.sr.iAT.ToString() + " s";
                    string str_CaiYangDian = "采样点";
                    string strMaiKuang = "脉宽     " + sorData.sorDeliver.sr.iPW.ToString() + " ns";
                    string str_HuiSanXiShu = "回散系数 " + (-sorData.sorDeliver.sr.fBC).ToString();
                    string str_Distance = "距离";
                    string strJuLiFanWei = "距离范围 " + sorData.sorDeliver.sr.iRD.ToString() + " m";
                    string str_FanSheMenXian = "反射门限 " + (-sorData.sorDeliver.sr.fRT).ToString() + " dB";
                    string str_Dec = "衰减";
                    string str_ZheSheLv = "折射率   " + sorData.sorDeliver.sr.fIOR.ToString();
                    string str_jieshuMenXian = "结束门限 " + sorData.sorDeliver.sr.fET.ToString() + " dB";
                    string str_DecRate = "衰减率";
                    string str_shuaijianMenXian = "衰减门限 " + sorData.sorDeliver.sr.fLT.ToString() + " dB";

                    // Marker A and B readouts are built only for files whose sorVersion field is
                    // 205 or more; others keep the bare labels. markAIndex and markBIndex index
                    // both DistanceArray and dBArray, so each must be inside both arrays.
                    if (sorData.sorDeliver.ad.sorVersion >= 205)
                    {
                        float a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                        float b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                        float a1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markAIndex];
                        float b1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markBIndex];
                        // Distance and loss between the markers use absolute differences, so the
                        // result is the same whichever marker lies further along the fibre.
                        str_Distance = "距离 " + ToFixed(Math.Abs(b - a), 3) + "m";
                        str_Dec = "衰减 " + ToFixed(Math.Abs(b1 - a1), 3) + "dB";
                        // The rate is the loss difference divided by the distance difference,
                        // times 1000, matching the metre distance label and the dB/km rate label.
                        // For example, markers 2000 apart reading 2.0 and 2.7 dB give 0.7 / 2000 *
                        // 1000 = 0.35 dB/km.
                        double d1 = Math.Abs((b1 - a1) / (b - a) * 1000d);
                        // Only a rate strictly between 0 and 100 is printed. If both markers sit
                        // at one distance, the float division yields infinity or NaN. Infinity
                        // fails d1 < 100, and NaN fails every comparison, so the placeholder
                        // appears. A flat stretch giving exactly 0 also gets the placeholder.
                        if (d1 < 100 && d1 > 0 && b - a != 0)
                        {
                            str_DecRate = "衰减率 " + ToFixed(d1, 4) + "dB/km";
                        }
                        else
                            str_DecRate = "衰减率 -.--";
                    }
                    // This switch picks the slot origin for file j. Every drawing call below adds
                    // its offsets to x and y, so moving a slot only needs a change here. Each slot
                    // is shifted 12 units left of the centred position.
                    switch (one_page_print_num)
                    {
                        case 1:
                            // With one file per page only j = 0 occurs. Its origin is the centred
                            // report area moved 12 left.
                            if (j == 0)
                            {
                                x = e.PageBounds.Width / 2 - width / 2 - 12;
                                y = e.PageBounds.Height / 2 - height / 2;
                            }
                            break;
                        case 2:
                            // Two per page stacks the files vertically. The second file starts at
                            // the vertical middle of the sheet, 550 below the first.
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 4:
                            // Four per page fills a two-by-two grid in reading order. Slots 0 and
                            // 1 are on top, 2 and 3 start at the vertical middle. The right column
                            // begins 350 to the right of the left one, exactly one width1.
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 6:
                            // Six per page uses three rows. If the top row starts at y0, the
                            // second starts at y0 + 366. The third starts at H/2 + 550 - 366,
                            // which equals y0 + 734, so the three rows are evenly spaced 366
                            // apart.
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                            }
                            break;

                        case 8:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 6:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                                case 7:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                            }
                            break;
                    }
                    // Header labels combine fixed text with what the user typed into the form
                    // fields. They are rebuilt for every file, but only slot 0 draws them.
                    string str_Title = "测试报告";
                    string str_GongChengMingCheng = "工程名称：" + this.textBox1.Text;
                    string str_RiQi = "日期：" + this.dateTimePicker1.Text;
                    string str_CeShiDiDian = "测试地点：" + this.textBox2.Text;
                    string str_CaoZuoZhe = "操作者：" + this.textBox4.Text;
                    string str_GuangLanXinXi = "光缆信息：";
                    string str_Type = "种类";
                    string str_MingCheng = "名称";
                    string str_TotalDistance = "总长度";

                    //光纤参数
                    string str_GuangXianXinXi = "光纤信息：";
                    string str_Type1 = "类型";
                    string str_GuangXinHao1 = "芯号";
                    string str_Distance1 = "长度";
                    string str_TotalDec = "总衰耗";
                    string str_IORAndDecRate = "衰减率";

                    #endregion
                    #region 起始1
                    int x1, y1;
                    // The report header (title and three boxed lines) appears once per sheet, in
                    // the first slot. It spans the full 700 width even when several files share
                    // the page, which is why it uses width instead of width1.
                    if (j == 0)
                    {
                        // y1 starts one row below the slot top. The increment after the box is
                        // drawn puts the project line at y plus two rows, the top band of the box.
                        x1 = x; y1 = y + returnStringHeight1;
                        // 绘制 光缆名称
                        formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + 2 * returnStringHeight1 - xieXianValue, width - returnStringHeight1, returnStringHeight1 * 3);
                        // The box spans rows 2 to 5, three rows tall. heng is row 4, and the two
                        // rules at rows 4 and 3 split the box into three bands, one per text line.
                        // Every edge is raised by xieXianValue, so a 2 here lifts the borders 2
                        // units above the text tops.
                        int heng = y + returnStringHeight1 * 4 - xieXianValue;
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng, x + width + leftMargin / 2 - returnStringHeight1, heng);
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng - returnStringHeight1, x + width + leftMargin / 2 - returnStringHeight1, heng - returnStringHeight1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;

                        // 绘制标题
                        formGraphics.DrawString(str_GongChengMingCheng, printFont1, drawLGBrush, x1, y1);
                        // Date and operator sit in a right-hand column that starts 350 + 160 = 510
                        // units from the left text edge.
                        formGraphics.DrawString(str_RiQi, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);
                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        formGraphics.DrawString(str_CeShiDiDian, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString(str_CaoZuoZhe, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);
                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        // The third band holds cable type, cable name and fibre type at thirds of
                        // the width, 0, 233 and 466 from the left text edge.
                        formGraphics.DrawString("光缆种类:" + this.textBox5.Text, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString("光缆名称:" + this.textBox6.Text, printFont1, drawLGBrush, x1 + width / 3, y1);
                        formGraphics.DrawString("光纤类型:" + this.textBox8.Text, printFont1, drawLGBrush, x1 + width / 3 + width / 3, y1);
                        x1 = x + leftMargin / 2;
                        // y1 returns to one unit below the slot top so the title goes above the
                        // box.
                        y1 = y + 1;

                        // The title is centred on the 700 width using its measured size. The
                        // one-per-page layout lowers it 15 and moves it 10 left, and the
                        // six-per-page layout raises it 5. The two- and four-per-page layouts use
                        // the plain centred position.
                        SizeF measuredSize = formGraphics.MeasureString(str_Title, printFont);
                        switch (one_page_print_num)
                        {
                            case 1:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2 - 10, y1 + 15);
                                break;
                            case 2:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                            case 6:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1 - 5);
                                break;
                            case 4:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                        }
                    }
                    #endregion
                    // The trace section, enabled by checkBox1.
                    if (part_2)
                    {
                        if (sorData.sorDeliver.ad.sorVersion >= 205)
                        {
                            // The marker distances are written into Curve's static fields before
                            // the image is built. For files at sorVersion 205 or more they are
                            // copied only when BiaoTi.hasCursor is true; otherwise the values from
                            // the last assignment stay. For other files both are set to 0.
                            if (BiaoTi.hasCursor == true)
                            {
                                Curve._mark_a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                                Curve._mark_b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                            }
                        }
                        else
                        {
                            Curve._mark_a = 0;
                            Curve._mark_b = 0;
                        }
                        // The image is fitted to a rectangle the size of tChart1. It is two rows
                        // shorter plus 2, and its top edge is six rows, the bold title height and
                        // 5 units below the slot top.
                        Rectangle srcRect = new Rectangle(x + leftMargin / 2, y + 6 * returnStringHeight1 + printFont.Height + 5, this.tChart1.Width, this.tChart1.Height - 2 * returnStringHeight1 + 2);
                        //测试用曲线
                        PointF[] curvePoints = new PointF[] {
                    new PointF( -0.9f ,2.23f),
                    new PointF( -0.3f,-2.23f),
                    new PointF( 0.3f,2.23f),

                    new PointF( 0.4f,3.191f),
                    new PointF( 0.5f,4.264f),
                    new PointF( 0.6f,5.525f),
                    new PointF( 0.7f,6.964f),
                    new PointF( 0.8f,8.436f),
                    new PointF( 0.9f,9.582f),
                    new PointF( 1.0f,10.0f),
                    new PointF( 1.1f,9.654f),
                    new PointF( 1.2f,8.878f),
                    new PointF( 1.3f,7.998f),
                    new PointF( 1.4f,7.179f),
                    new PointF( 1.5f,6.470f),
                    new PointF( 1.6f,5.871f),
                    new PointF( 1.7f,0.0f),
                    new PointF( 1.8f,0.0f),

                    new PointF( 1.9f,5.525f),
                    new PointF( 2.0f,0.0f),
                    new PointF( 2.1f,8.436f),
                    new PointF( 2.2f,9.582f),
                    new PointF( 2.3f,10.0f),
                    new PointF( 2.4f,9.654f),
                    new PointF( 2.5f,8.878f),
                    new PointF( 2.6f,7.998f),
                    new PointF( 2.7f,7.179f),
                    new PointF( 2.8f,6.470f)};


                        // One point per sample: X from DistanceArray and Y from dBArray at the
                        // same index. The array is sized by dBArray, so DistanceArray must hold at
                        // least as many entries.
                        PointF[] tempCurle = new PointF[sorData.sorDeliver.dBArray.Length];
                        for (int i = 0; i < sorData.sorDeliver.dBArray.Length; i++)
                        {
                            tempCurle[i].X = (float)sorData.sorDeliver.DistanceArray[i];
                            tempCurle[i].Y = (float)sorData.sorDeliver.dBArray[i];
                        }
                        // The trace is rendered into an 800 by 600 image, and DrawImage scales it
                        // into srcRect. The printed size therefore follows the chart control, not
                        // the image size.
                        Curve myCurve = new Curve(tempCurle, 800, 600);
                        Curve myCurve1 = new Curve(curvePoints, 800, 600);
                        formGraphics.DrawImage(myCurve.CurveImage, srcRect);

                    }

                    if (part_3)
                    {
                        // With two files per page the conditions go to the right of the trace,
                        // starting at x plus the chart width, instead of in a box below it. Values
                        // are in two columns half a slot apart.
                        if (one_page_print_num == 2)
                        {
                            x1 = x + this.tChart1.Width + leftMargin / 2;
                            y1 = y + 6 * returnStringHeight1 + printFont.Height;
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            //标点
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                        }
                        else
                        {
                            // Other layouts put the conditions in a six-row box under the trace.
                            // The heading row starts at pTableY plus four rows plus the title font
                            // height, below the area the trace image covers.
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            // The box top is the heading row raised by xieXianValue. Its six rows
                            // hold the heading and five lines, each with up to two values. The box
                            // width is width1 minus one row, so it is narrower than the slot by
                            // that amount.
                            formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, width1 - returnStringHeight1, returnStringHeight1 * 6);
                            // hasGrid adds a rule under the heading row. hasMicroGrid adds a
                            // vertical divider at half the slot width, from row 5 to row 10 of the
                            // offset sum, separating the two value columns.
                            if (BiaoTi.hasGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            if (BiaoTi.hasMicroGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 10 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            // The heading is centred on the slot width width1, not the full report
                            // width, so in four- and six-per-page layouts it centres in its own
                            // column.
                            SizeF measuredSizetest = formGraphics.MeasureString(str_JianCeTiaoJian, printFont1);
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            // The left value column starts at the half margin, and the right one
                            // at half the slot width plus the half margin. For width1 = 350, the
                            // right column begins 175 units to the right of the left one.
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                        }
                    }
                    if (part_4)
                    {
                        // With two per page the event table goes directly under the trace, where
                        // other layouts place the conditions box, since the conditions are printed
                        // beside the trace.
                        if (one_page_print_num == 2)
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            // Two rules frame the single heading row, one at row 5 and one at row
                            // 6 of the offset sum. Data row separators count down from the second
                            // rule.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            // x1 already includes the half margin, so the centring formula
                            // subtracts it once more. The centre is thus width1 / 2 from the slot
                            // edge rather than from the margin.
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2 - leftMargin / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // Seven columns at fixed fractions of width1: 0, 1/8, 1/4, 3/8, 1/2,
                            // 5/8 and 3/4. With width1 = 700 they land at 0, 87, 175, 262, 350,
                            // 437 and 525; with 350 at 0, 43, 87, 130, 175, 218 and 262.
                            formGraphics.DrawString(str_XuHao, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(str_LeiXing, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(str_JuLi, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(str_SunHao, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_FanShe, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_RateValue, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            // The cumulative loss heading sits at three quarters of the slot. In
                            // the four-per-page layout it moves right by width1 / 20, which is 17
                            // for a 350 slot, giving 280.
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // At most 20 event rows are printed per file, whatever UITable holds.
                            // A file with 35 events shows its first 20.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20) row = 20;
                            // Each row gets a rule one table-font height below the previous one,
                            // counted from the heading rule, and the text advances by that same
                            // height. Row spacing here follows printFont2, not
                            // returnStringHeight1.
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                System.Diagnostics.Debug.WriteLine(sorData.UITable.Rows[zz][0].ToString() +
                                "\n" + sorData.UITable.Rows[zz][1].ToString() +
                                "\n" + sorData.UITable.Rows[zz][2].ToString() +
                                "\n" + sorData.UITable.Rows[zz][3].ToString() +
                                "\n" + sorData.UITable.Rows[zz][4].ToString() +
                                "\n" + sorData.UITable.Rows[zz][5].ToString() +
                                "\n" + sorData.UITable.Rows[zz][6].ToString() +
                                "\n");
                                // Columns 0 to 6 are printed with ToString, so every UITable row
                                // must have at least seven columns. Values are drawn as stored,
                                // without any formatting here.
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                // In the four-per-page layout the last value moves right by width1
                                // / 20, the same shift as its heading, so values and heading stay
                                // aligned.
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;

                            }
                        }
                        else
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            // Other layouts place the table under the conditions box. The title is
                            // at row 10 of the offset sum, rules at rows 11 and 12 frame the
                            // headings, and data rows follow under the second rule.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            // The start row adds the four header rows, one more and the five under
                            // the conditions heading. That is row 10, exactly where the six-row
                            // conditions box ends.
                            y1 = y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + returnStringHeight1 + 5 * returnStringHeight1 + printFont.Height;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(str_XuHao, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(str_LeiXing, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(str_JuLi, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(str_SunHao, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_FanShe, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_RateValue, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_Cumulative, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // The same 20-row cap applies in the box layouts, so the table never
                            // grows past 20 rows of printFont2 height.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20)
                                row = 20;//只打印20行

                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;
                            }
                        }
                    }

                    // The file name sits half a row below row 5, just under the header box. Its y
                    // is relative to the slot, so every slot keeps that band free even though only
                    // slot 0 draws the header.
                    formGraphics.DrawString("文件名称:" + listView2.Items[file_printed_num].Text, printFont1, Brushes.Black, x + leftMargin / 2, y + 4 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // file_printed_num advances only after the name has been read, because the
                    // read above uses the current index. After this line it points at the next
                    // file to load.
                    file_printed_num++;
                    formGraphics.DrawString("光纤芯号：" + guangxianxinhao, printFont1, Brushes.Black, x + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The stored measurement time goes through IntToTime first. It is printed only
                    // when BiaoTi.hasTime is true, in the right half of the slot on the fibre
                    // number line.
                    DateTime dt = IntToTime(sorData.sorDeliver.sr.iSORTime.ToString());
                    if (BiaoTi.hasTime == true)
                        formGraphics.DrawString("测量时间：" + dt.ToString(), printFont1, Brushes.Black, x + width1 / 2 + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The fibre number grows by one per printed file and carries over to the next
                    // sheet. A job seeded with 5 that prints 10 files labels them 5 to 14.
                    guangxianxinhao++;
                    //打印子项结束
                    if (file_printed_num == file_need_print_num)
                    {
                        // The last file ends the loop early, so the remaining slots of the final
                        // sheet stay empty.
                        break;
                    }
                }
                // 打印页码
                page_printed_num++;
                // The page number goes at the left text edge, one row above the top of the centred
                // report area.
                SizeF measuredize = formGraphics.MeasureString("第" + page_printed_num.ToString() + "页", printFont1);
                formGraphics.DrawString("第" + page_printed_num.ToString() + "页", printFont1, Brushes.Black, (e.PageBounds.Width - width) / 2 + leftMargin / 2, e.PageBounds.Height / 2 - height / 2 - returnStringHeight2);
                // The version text is placed 180 units from the right edge, or 240 when one file
                // fills the page, and 20 above the bottom edge. It appears only when
                // BiaoTi.hasVersion is true.
                int banBenQianZhui = 180;
                if (one_page_print_num == 1)
                    banBenQianZhui = 240;

                if (BiaoTi.hasVersion == true)
                    formGraphics.DrawString(Form1.VERSION, printFont1, Brushes.Black, e.PageBounds.Width - leftMargin / 2 - banBenQianZhui, e.PageBounds.Height - 20);


                // While pages remain, HasMorePages asks for another PrintPage call. On the last
                // sheet the counters return to 0 and yulan_1 clears, so the next print or preview
                // starts from the first file with the normal page count.
                if (page_printed_num < page_need_print_num)
                    e.HasMorePages = true;
                else
                {
                    yulan_1 = false;
                    e.HasMorePages = false;
                    page_printed_num = 0;
                    file_printed_num = 0;
                }
            }

            // 英文打印
            else if (WinZhi.Languae_selected == 0)
            {
                // 需要打印文件数
                file_need_print_num = listView2.Items.Count;

                // 一页打印数
                one_page_print_num = 4;
                // This branch prints English labels with the same paging rules. The radio buttons
                // select 1, 2, 4 or 6 files per page, and 4 applies when none is checked.
                if (this.radioButton1.Checked) one_page_print_num = 1;    // 每页打印1份数据
                if (this.radioButton2.Checked) one_page_print_num = 2;   // 每页打印2份数据
                if (this.radioButton3.Checked) one_page_print_num = 4;   // 每页打印4份数据
                if (this.radioButton4.Checked) one_page_print_num = 6;   // 每页打印6份数据

                // 需要打印页数
                if (file_need_print_num <= one_page_print_num) page_need_print_num = 1;
                else if (file_need_print_num % one_page_print_num != 0) page_need_print_num = file_need_print_num / one_page_print_num + 1;
                else page_need_print_num = file_need_print_num / one_page_print_num;
                // 页数为1
                if (yulan_1) page_need_print_num = 1;

                // The same 700 by 1100 report area is used. On an A4 sheet of roughly 827 by 1169
                // hundredths of an inch, x = 413 - 350 = 63 and y = 584 - 550 = 34.
                int width = 700, height = 1100;   // 页面宽高
                int width1 = width, height1 = height;
                int x = e.PageBounds.Width / 2 - width / 2;   // 水平坐标
                int y = e.PageBounds.Height / 2 - height / 2; // 垂直坐标

                // These headings carry no units. The table section prints a second heading row
                // with km, dB and dB/km under the matching columns, which pushes the data rows one
                // row lower than in the Chinese layout.
                string str_SheJianCeCeBiao = "Event List";
                string strIndex = "Event No.";
                string strType = "Event Type";
                string strDistance = "Distance";
                string strLoss = "Loss";
                string str_strReturnLoss = "Return Loss";
                string str_Slope = "Slope";
                string str_CumulativeLoss = "Cumulative Loss";

                // 横坐标增加
                int plusX = 0;

                // 是否按控制打印分为四部分
                part_1 = true;
                // The checkboxes map to the same sections as in the Chinese branch: checkBox1 the
                // trace, checkBox3 the conditions, checkBox2 the event table.
                part_2 = this.checkBox1.Checked;
                part_3 = this.checkBox3.Checked;
                part_4 = this.checkBox2.Checked;

                // 设置打印格式相关参数
                int printWordSize = 9;    // 打印文字的大小
                int lineDValue = 1;      // 打印线条线宽
                int returnStringHeight = 4;  // 行距值
                // zhexianValue does the job xieXianValue does in the Chinese branch: it is
                // subtracted from the y of every box and rule to raise the borders.
                int zhexianValue = 1;       // 斜线高度
                int printedTableWordSize = 9;//已打印的表格文字大小

                // The layout switch matches the Chinese branch value for value. A change to one
                // language's spacing does not carry over to the others.
                switch (one_page_print_num)
                {
                    case 1: //每页打印1个文件
                        width1 = width;
                        height1 = height;
                        printWordSize = 10;    // 打印文字的大小
                        returnStringHeight = 4;  // 行距值
                        zhexianValue = 2;       // 斜线高度
                        printedTableWordSize = 10;//已打印的表格文字大小

                        break;
                    case 2: //每页打印2个文件
                        width1 = width;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        zhexianValue = 1;       // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小
                        break;
                    case 4: //每页打印4个文件
                        width1 = width / 2;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        zhexianValue = 1;       // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小
                        break;
                    case 6://每页打印6个文件
                        width1 = width / 2;
                        height1 = height / 3;
                        printWordSize = 4;    // 打印文字的大小
                        returnStringHeight = 1;  // 行距值
                        printedTableWordSize = 4;//已打印的表格文字大小
                        zhexianValue = 0;       // 斜线高度
                        break;
                    case 8://每页打印8个文件
                        width1 = width / 2;
                        height1 = height / 4;
                        //打印文字的大小
                        printWordSize = 4;
                        break;
                }
                // For the 10-point layout the pen width is 1; for the 6- and 4-point layouts it is
                // 0.
                lineDValue = printWordSize / 10;

                // 设置绘图环境
                Graphics formGraphics = e.Graphics;
                // This brush and the 宋体 fonts are the same as in the Chinese branch, so English
                // text is printed in that font family as well.
                LinearGradientBrush drawLGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                Font printFont = new Font("宋体", 12, FontStyle.Bold);
                Font printFont1 = new Font("宋体", printWordSize);
                formGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // 设置打印行距
                int returnStringHeight1 = printFont1.Height + returnStringHeight;
                // Row height is body font height plus spacing. For the six-per-page layout a
                // 4-point font adds just 1 unit of spacing.
                int returnStringHeight2 = returnStringHeight1;

                // 左右边距
                int leftMargin = leftMargins;
                Pen guangxianGuihuaLinePen = new Pen(Color.Red, lineDValue);        // 光纤规划文字下划线
                Pen guangLanWordPen = new Pen(Color.Blue, lineDValue);           // 蓝色边框的曲线下划线

                int tChartHeight = width1 - width1 / 4;// 截图缩小

                #region 每页打印的份数
                // 每页打印4份数据

                //设置打印格式

                if (page_printed_num == 0)
                {
                    // As in the other branches, the starting fibre number comes from textBox9 only
                    // on the first sheet, falling back to 1 for an empty or non-numeric field.
                    int.TryParse(this.textBox9.Text, out guangxianxinhao);
                    if (guangxianxinhao == 0)
                        guangxianxinhao = 1;
                }

                // One pass per slot, with file_printed_num continuing from the previous sheet and
                // the loop stopping at the last file.
                for (int j = 0; j < one_page_print_num; j++)
                {
                    table1.Clear();
                    sorData.UITable.Clear();
                    // The tables are cleared before openfile so the event rows below come only
                    // from this file, which is loaded from the item's ToolTipText.
                    openfile(listView2.Items[file_printed_num].ToolTipText);
                    string strLanGuangXian = "";
                    int pTableY = tChart1.Height;
                    Font printFont2 = new Font("宋体", printedTableWordSize);

                    // 打印格式设置
                    string str_JianCeTiaoJian = "Measurement Condition";
                    string str_GuangBiaoXinXi = "光标信息";

                    // The English condition labels are padded with spaces so the values line up in
                    // a column. The backscatter coefficient and reflectance are printed negated,
                    // as in every branch.
                    strLanGuangXian = "Wavelength     " + sorData.sorDeliver.sr.iWL.ToString() + " nm";
                    string strPingJunShiJian = "Average        " + sorData.sorDeliver.sr.iAT.ToString() + " s";
                    string str_CaiYangDian = "采样点";
                    string strMaiKuang = "Pulse Width    " + sorData.sorDeliver.sr.iPW.ToString() + " ns";
                    string str_HuiSanXiShu = "Backscatter    " + (-sorData.sorDeliver.sr.fBC).ToString();
                    string str_Distance = "距离";
                    string strJuLiFanWei = "Dist. Range    " + sorData.sorDeliver.sr.iRD.ToString() + " m";
                    string str_FanSheMenXian = "Reflectance    " + (-sorData.sorDeliver.sr.fRT).ToString() + " dB";
                    string str_Dec = "衰减";
                    string str_ZheSheLv = "Group Index    " + sorData.sorDeliver.sr.fIOR.ToString();
                    string str_jieshuMenXian = "Fiber End      " + sorData.sorDeliver.sr.fET.ToString() + " dB";
                    string str_DecRate = "衰减率";
                    string str_shuaijianMenXian = "Attenuation    " + sorData.sorDeliver.sr.fLT.ToString() + " dB";

                    // Marker readouts again need sorVersion 205 or more. Files below that keep the
                    // plain labels without numbers.
                    if (sorData.sorDeliver.ad.sorVersion >= 205)
                    {
                        float a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                        float b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                        float a1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markAIndex];
                        float b1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markBIndex];
                        str_Distance = "Distance " + ToFixed(Math.Abs(b - a), 3) + "m";
                        str_Dec = "Loss " + ToFixed(Math.Abs(b1 - a1), 3) + "dB";
                        // A worked case: markers at 500 and 1500 reading 3.10 and 3.30 dB give 0.2
                        // / 1000 * 1000 = 0.2 dB/km. Markers at one position give infinity or NaN,
                        // which fails the range test.
                        double d1 = Math.Abs((b1 - a1) / (b - a) * 1000d);
                        if (d1 < 100 && d1 > 0 && b - a != 0)
                        {
                            str_DecRate = "Slope " + ToFixed(d1, 4) + "dB/km";
                        }
                        else
                            str_DecRate = "Slope -.--";
                    }
                    // Slot origins match the Chinese branch except for the bottom row of the
                    // six-per-page grid, set 2 units higher below.
                    switch (one_page_print_num)
                    {
                        case 1:
                            if (j == 0)
                            {
                                x = e.PageBounds.Width / 2 - width / 2 - 12;
                                y = e.PageBounds.Height / 2 - height / 2;
                            }
                            break;
                        case 2:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 4:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 6:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    // Here the third row of the six-per-page grid starts 2 units
                                    // higher than in the Chinese branch, at H/2 + 550 - 366 - 2.
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3 - 2;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3 - 2;
                                    break;
                            }
                            break;

                        case 8:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 6:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                                case 7:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                            }
                            break;
                    }
                    // The English header labels use a full-width colon character after each
                    // caption, as the Chinese labels do.
                    string str_Title = "Report";
                    string str_GongChengMingCheng = "Project Name：" + this.textBox1.Text;
                    string str_RiQi = "Date：" + this.dateTimePicker1.Text;
                    string str_CeShiDiDian = "Location：" + this.textBox2.Text;
                    string str_CaoZuoZhe = "Operator：" + this.textBox4.Text;
                    string str_GuangLanXinXi = "光缆信息：";
                    string str_Type = "种类";
                    string str_MingCheng = "名称";
                    string str_TotalDistance = "总长度";

                    //光纤参数
                    string str_GuangXianXinXi = "光纤信息：";
                    string str_Type1 = "类型";
                    string str_GuangXinHao1 = "芯号";
                    string str_Distance1 = "长度";
                    string str_TotalDec = "总衰耗";
                    string str_IORAndDecRate = "衰减率";
                    #endregion
                    #region 起始
                    int x1, y1;
                    // Only the first slot on each sheet draws the header box and title.
                    if (j == 0)
                    {
                        x1 = x; y1 = y + returnStringHeight1;
                        // 绘制 光缆名称
                        formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + 2 * returnStringHeight1 - zhexianValue, width - returnStringHeight1, returnStringHeight1 * 3);
                        // heng is row 4 minus the border lift. The two rules at rows 4 and 3 split
                        // the three-row box into bands.
                        int heng = y + returnStringHeight1 * 4 - zhexianValue;
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng, x + width + leftMargin / 2 - returnStringHeight1, heng);
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng - returnStringHeight1, x + width + leftMargin / 2 - returnStringHeight1, heng - returnStringHeight1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;

                        // 绘制标题

                        formGraphics.DrawString(str_GongChengMingCheng, printFont1, drawLGBrush, x1, y1);
                        // Date and operator start at the middle of the width in this branch. width
                        // - width / 2 is 350, the same as width / 2, and not the 510 used in the
                        // Chinese layout.
                        formGraphics.DrawString(str_RiQi, printFont1, drawLGBrush, x1 + width - width / 2, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        formGraphics.DrawString(str_CeShiDiDian, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString(str_CaoZuoZhe, printFont1, drawLGBrush, x1 + width / 2, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        // The cable line uses English captions with an ASCII colon, at 0, 233 and
                        // 466 units from the left text edge.
                        formGraphics.DrawString("Cable Type:" + this.textBox5.Text, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString("Cable Id:" + this.textBox6.Text, printFont1, drawLGBrush, x1 + width / 3, y1);
                        formGraphics.DrawString("Fiber Type:" + this.textBox8.Text, printFont1, drawLGBrush, x1 + width / 3 + width / 3, y1);
                        x1 = x + leftMargin / 2;
                        y1 = y + 1;

                        // The title "Report" is centred on the 700 width with the same per-layout
                        // nudges as elsewhere.
                        SizeF measuredSize = formGraphics.MeasureString(str_Title, printFont);
                        switch (one_page_print_num)
                        {
                            case 1:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2 - 10, y1 + 15);
                                break;
                            case 2:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                            case 6:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1 - 5);
                                break;
                            case 4:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                        }
                    }
                    #endregion
                    // The trace section runs only when checkBox1 was checked at the start of this
                    // page.
                    if (part_2)
                    {
                        if (sorData.sorDeliver.ad.sorVersion >= 205)
                        {
                            // As before, the static marker fields are updated only when both the
                            // sorVersion test passes and hasCursor is true. Otherwise they keep
                            // earlier values or are zeroed.
                            if (BiaoTi.hasCursor == true)
                            {
                                Curve._mark_a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                                Curve._mark_b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                            }
                        }
                        else
                        {
                            Curve._mark_a = 0;
                            Curve._mark_b = 0;
                        }
                        // Here the image starts 3 units below the offset sum and is exactly two
                        // rows shorter than the chart, instead of the +5 and +2 used in the
                        // Chinese branch.
                        Rectangle srcRect = new Rectangle(x + leftMargin / 2, y + 6 * returnStringHeight1 + printFont.Height + 3, this.tChart1.Width, this.tChart1.Height - 2 * returnStringHeight1);
                        //测试用曲线
                        PointF[] curvePoints = new PointF[] {
                    new PointF( -0.9f ,2.23f),
                    new PointF( -0.3f,-2.23f),
                    new PointF( 0.3f,2.23f),

                    new PointF( 0.4f,3.191f),
                    new PointF( 0.5f,4.264f),
                    new PointF( 0.6f,5.525f),
                    new PointF( 0.7f,6.964f),
                    new PointF( 0.8f,8.436f),
                    new PointF( 0.9f,9.582f),
                    new PointF( 1.0f,10.0f),
                    new PointF( 1.1f,9.654f),
                    new PointF( 1.2f,8.878f),
                    new PointF( 1.3f,7.998f),
                    new PointF( 1.4f,7.179f),
                    new PointF( 1.5f,6.470f),
                    new PointF( 1.6f,5.871f),
                    new PointF( 1.7f,0.0f),
                    new PointF( 1.8f,0.0f),

                    new PointF( 1.9f,5.525f),
                    new PointF( 2.0f,0.0f),
                    new PointF( 2.1f,8.436f),
                    new PointF( 2.2f,9.582f),
                    new PointF( 2.3f,10.0f),
                    new PointF( 2.4f,9.654f),
                    new PointF( 2.5f,8.878f),
                    new PointF( 2.6f,7.998f),
                    new PointF( 2.7f,7.179f),
                    new PointF( 2.8f,6.470f)};


                        // One point per sample. DistanceArray must be at least as long as dBArray,
                        // since the loop is bounded by dBArray.
                        PointF[] tempCurle = new PointF[sorData.sorDeliver.dBArray.Length];
                        for (int i = 0; i < sorData.sorDeliver.dBArray.Length; i++)
                        {
                            tempCurle[i].X = (float)sorData.sorDeliver.DistanceArray[i];
                            tempCurle[i].Y = (float)sorData.sorDeliver.dBArray[i];
                        }
                        // The trace image is rendered at 800 by 600 and scaled into the
                        // chart-sized rectangle on paper.
                        Curve myCurve = new Curve(tempCurle, 800, 600);
                        Curve myCurve1 = new Curve(curvePoints, 800, 600);
                        formGraphics.DrawImage(myCurve.CurveImage, srcRect);

                    }

                    if (part_3)
                    {
                        // Two per page places the conditions to the right of the trace rather than
                        // below it.
                        if (one_page_print_num == 2)
                        {
                            x1 = x + this.tChart1.Width + leftMargin / 2;
                            y1 = y + 6 * returnStringHeight1 + printFont.Height;
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            //标点
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                        }
                        else
                        {
                            // In box layouts the conditions block starts one row below the chart
                            // area and takes six rows.
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, width1 - returnStringHeight1, returnStringHeight1 * 6);

                            // The hasGrid and hasMicroGrid flags control the heading rule and the
                            // column divider, as in the Chinese branch.
                            if (BiaoTi.hasGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);

                            if (BiaoTi.hasMicroGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 10 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);

                            // The heading "Measurement Condition" is centred on the slot width
                            // width1.
                            SizeF measuredSizetest = formGraphics.MeasureString(str_JianCeTiaoJian, printFont1);
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            // In this branch the right-hand values start at x + width1 / 2 without
                            // the half margin the Chinese branch adds. A 350 slot puts them 175
                            // units from the slot edge.
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                        }
                    }
                    if (part_4)
                    {
                        // With two per page the table sits under the trace. Rules at rows 5 and 7
                        // frame two heading rows, names and units, and data rows begin below row
                        // 7.
                        if (one_page_print_num == 2)
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            // The title centring subtracts the half margin again because x1
                            // already contains it.
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2 - leftMargin / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // The column x positions match the Chinese table: multiples of width1
                            // / 8, with width1 / 20 added to the last column in the four-per-page
                            // layout.
                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // The units row sits under the distance, loss, return loss, slope and
                            // cumulative loss headings. The event number and type columns have no
                            // unit.
                            formGraphics.DrawString("(km)", printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            int row = sorData.UITable.Rows.Count;
                            // Only the first 20 rows of UITable are printed for each file.
                            if (row > 20) row = 20;
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;

                            }
                        }
                        else
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            // In box layouts two heading rows again mean rules at rows 11 and 13
                            // instead of 11 and 12, so data starts one row lower than in the
                            // Chinese table.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            x1 = x + leftMargin / 2;
                            // The table title sits at row 10 of the offset sum, directly under the
                            // six-row conditions box.
                            y1 = y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + returnStringHeight1 + 5 * returnStringHeight1 + printFont.Height;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            // In the four-per-page layout the return loss heading moves right 15
                            // and the slope heading 20. The cumulative loss heading moves right by
                            // width1 / 20 - 10, which is 17 - 10 = 7 for a 350 slot.
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2 + 15, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8 + 20, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20 - 10, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // The units row repeats the same per-layout shifts, so each unit sits
                            // under its heading.
                            formGraphics.DrawString("(km)", printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 + 15, y1);
                                    break;
                            }

                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8 + 20, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20 - 10, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20)
                                row = 20;//只打印20行

                            // Data cells use the same shifts as their headings in the
                            // four-per-page layout: +15 for column 4, +20 for column 5 and width1
                            // / 20 - 10 for column 6.
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                // Columns 4 to 6 are placed through switches on the layout, so
                                // each value can follow its heading's shift.
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2 + 15, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                }
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2 + 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                }
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20 - 10, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;
                            }
                        }
                    }

                    // The file name, fibre number and optional time are drawn for every slot at
                    // the same offsets, with English captions.
                    formGraphics.DrawString("File Name:" + listView2.Items[file_printed_num].Text, printFont1, Brushes.Black, x + leftMargin / 2, y + 4 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The index advances after the name has been read, ready for the next slot or
                    // sheet.
                    file_printed_num++;
                    formGraphics.DrawString("Fiber ID:" + guangxianxinhao, printFont1, Brushes.Black, x + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    DateTime dt = IntToTime(sorData.sorDeliver.sr.iSORTime.ToString());
                    if (BiaoTi.hasTime == true)
                        formGraphics.DrawString("Measure Time:" + dt.ToString(), printFont1, Brushes.Black, x + width1 / 2 + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The fibre number carries over to the next file, including across sheets.
                    guangxianxinhao++;

                    //打印子项结束
                    if (file_printed_num == file_need_print_num)
                    {
                        break;
                    }
                }
                // 打印页码
                page_printed_num++;
                // The page label is "Page" followed directly by the number, with no space, for
                // example "Page2".
                SizeF measuredize = formGraphics.MeasureString("Page" + page_printed_num.ToString(), printFont1);
                formGraphics.DrawString("Page" + page_printed_num.ToString(), printFont1, Brushes.Black, (e.PageBounds.Width - width) / 2 + leftMargin / 2, e.PageBounds.Height / 2 - height / 2 - returnStringHeight2);

                int banBenQianZhui = 180;
                if (one_page_print_num == 1)
                    banBenQianZhui = 240;

                if (BiaoTi.hasVersion == true)
                    formGraphics.DrawString(Form1.VERSION, printFont1, Brushes.Black, e.PageBounds.Width - leftMargin / 2 - banBenQianZhui, e.PageBounds.Height - 20);
                // The same end-of-job rule applies: more pages while the count is short, otherwise
                // reset the counters and clear yulan_1.
                if (page_printed_num < page_need_print_num)
                    e.HasMorePages = true;
                else
                {
                    yulan_1 = false;
                    e.HasMorePages = false;
                    page_printed_num = 0;
                    file_printed_num = 0;
                }
            }

            else if (WinZhi.Languae_selected == 2)
            {
                // The Russian branch starts by recounting the files and rereading the layout. A
                // list change between sheets would therefore alter the page count mid-job.
                file_need_print_num = listView2.Items.Count;

                // 一页打印数
                one_page_print_num = 4;
                if (this.radioButton1.Checked) one_page_print_num = 1;    // 每页打印1份数据
                if (this.radioButton2.Checked) one_page_print_num = 2;   // 每页打印2份数据
                if (this.radioButton3.Checked) one_page_print_num = 4;   // 每页打印4份数据
                if (this.radioButton4.Checked) one_page_print_num = 6;   // 每页打印6份数据

                // 需要打印页数
                if (file_need_print_num <= one_page_print_num) page_need_print_num = 1;
                else if (file_need_print_num % one_page_print_num != 0) page_need_print_num = file_need_print_num / one_page_print_num + 1;
                else page_need_print_num = file_need_print_num / one_page_print_num;
                // 页数为1
                if (yulan_1) page_need_print_num = 1;

                // The report area and its centring are the same as in the other branches.
                int width = 700, height = 1100;   // 页面宽高
                int width1 = width, height1 = height;
                int x = e.PageBounds.Width / 2 - width / 2;   // 水平坐标
                int y = e.PageBounds.Height / 2 - height / 2; // 垂直坐标

                // The Russian headings carry units in parentheses, so like the Chinese table they
                // need only one heading row.
                string TableHeadLine = "Список событий";
                string No = "номер";
                string teipS = "тип";
                string distans = "длина(km)";
                string poteri = "потери(dB)";
                string otrajenie = "рефлекс(dB)";
                string konsent = "уклон(dB/km)";
                string allpoteri = "Общие потери(dB)";

                // 横坐标增加
                int plusX = 0;

                // 是否按控制打印分为四部分
                part_1 = true;
                // The section flags are read from the same checkboxes as in the other branches.
                part_2 = this.checkBox1.Checked;
                part_3 = this.checkBox3.Checked;
                part_4 = this.checkBox2.Checked;

                // 设置打印格式相关参数
                int printWordSize = 9;    // 打印文字的大小
                int lineDValue = 1;      // 打印线条线宽
                int returnStringHeight = 4;  // 行距值
                int xieXianValue = 1;       // 斜线高度
                int printedTableWordSize = 9;//已打印的表格文字大小

                // The layout switch repeats the same sizes: 10 point for one file, 6 for two or
                // four, 4 for six per page.
                switch (one_page_print_num)
                {
                    case 1: //每页打印1个文件
                        width1 = width;
                        height1 = height;

                        printWordSize = 10;    // 打印文字的大小
                        returnStringHeight = 4;  // 行距值
                        xieXianValue = 2;      // 斜线高度

                        printedTableWordSize = 10;//已打印的表格文字大小

                        break;
                    case 2: //每页打印2个文件
                        width1 = width;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 4: //每页打印4个文件
                        width1 = width / 2;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 6://每页打印6个文件
                        width1 = width / 2;
                        height1 = height / 3;
                        printWordSize = 4;    // 打印文字的大小
                        returnStringHeight = 1;  // 行距值
                        printedTableWordSize = 4;//已打印的表格文字大小
                        xieXianValue = 0;       // 斜线高度

                        break;
                    case 8://每页打印8个文件
                        width1 = width / 2;
                        height1 = height / 4;
                        //打印文字的大小
                        printWordSize = 4;
                        break;
                }
                // The pen width is 1 only in the 10-point layout; the other layouts give 0.
                lineDValue = printWordSize / 10;

                // 设置绘图环境
                Graphics formGraphics = e.Graphics;
                LinearGradientBrush drawLGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                // This branch switches to Tahoma for the title, body and table fonts. Row heights
                // here, which come from the font height, can therefore differ from those of the 宋体
                // branches at the same point size.
                Font printFont = new Font("Tahoma", 12, FontStyle.Bold);
                Font printFont1 = new Font("Tahoma", printWordSize);
                formGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // 设置打印行距
                int returnStringHeight1 = printFont1.Height + returnStringHeight;
                int returnStringHeight2 = returnStringHeight1;

                // 左右边距
                int leftMargin = leftMargins;
                Pen guangxianGuihuaLinePen = new Pen(Color.Red, lineDValue);        // 光纤规划文字下划线
                Pen guangLanWordPen = new Pen(Color.Blue, lineDValue);           // 蓝色边框的曲线下划线

                int tChartHeight = width1 - width1 / 4;// 截图缩小

                #region 每页打印的份数
                // 每页打印4份数据

                //设置打印格式
                if (page_printed_num == 0)
                {
                    // The starting fibre number is seeded from textBox9 on the first sheet only,
                    // defaulting to 1.
                    int.TryParse(this.textBox9.Text, out guangxianxinhao);
                    if (guangxianxinhao == 0)
                        guangxianxinhao = 1;
                }
                // Each pass loads and prints one file, resuming from file_printed_num.
                for (int j = 0; j < one_page_print_num; j++)
                {
                    table1.Clear();
                    sorData.UITable.Clear();
                    openfile(listView2.Items[file_printed_num].ToolTipText);
                    string strLanGuangXian = "";
                    int pTableY = tChart1.Height;
                    // The table font is also Tahoma, at the size the layout switch chose.
                    Font printFont2 = new Font("Tahoma", printedTableWordSize);

                    // 打印格式设置
                    string str_JianCeTiaoJian = "условия измерения";
                    string str_GuangBiaoXinXi = "курсор информации";


                    // The Russian condition labels are padded with long runs of spaces. Those
                    // strings are wide, and they share the same two-column positions as the other
                    // branches.
                    strLanGuangXian = "волны                              " + sorData.sorDeliver.sr.iWL.ToString() + " nm";
                    string strPingJunShiJian = "среднее время                                " + sorData.sorDeliver.sr.iAT.ToString() + " s";
                    string str_CaiYangDian = "точка отбора проб";
                    string strMaiKuang = "ширина импульса             " + sorData.sorDeliver.sr.iPW.ToString() + " ns";
                    string str_HuiSanXiShu = "коэффициент обратно в порошок    " + (-sorData.sorDeliver.sr.fBC).ToString();
                    string str_Distance = "расстояние";
                    string strJuLiFanWei = "расстояние                       " + sorData.sorDeliver.sr.iRD.ToString() + " m";
                    string str_FanSheMenXian = "отражение порог                            " + (-sorData.sorDeliver.sr.fRT).ToString() + " dB";
                    string str_Dec = "затухания";
                    string str_ZheSheLv = "показатель преломления  " + sorData.sorDeliver.sr.fIOR.ToString();
                    string str_jieshuMenXian = "конец порог                                    " + sorData.sorDeliver.sr.fET.ToString() + " dB";
                    string str_DecRate = "коэффициент затухания";
                    string str_shuaijianMenXian = "порог затухания               " + sorData.sorDeliver.sr.fLT.ToString() + " dB";

                    // Marker readouts again need sorVersion 205 or more. The rate is printed only
                    // if it falls strictly between 0 and 100 dB/km.
                    if (sorData.sorDeliver.ad.sorVersion >= 205)
                    {
                        float a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                        float b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                        float a1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markAIndex];
                        float b1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markBIndex];
                        str_Distance = "расстояние " + ToFixed(Math.Abs(b - a), 3) + "m";
                        str_Dec = "затухания " + ToFixed(Math.Abs(b1 - a1), 3) + "dB";
                        double d1 = Math.Abs((b1 - a1) / (b - a) * 1000d);
                        if (d1 < 100 && d1 > 0 && b - a != 0)
                        {
                            str_DecRate = "коэффициент затухания " + ToFixed(d1, 4) + "dB/km";
                        }
                        else
                            str_DecRate = "коэффициент затухания -.--";
                    }
                    // The slot origins are identical to the Chinese branch, including the
                    // six-per-page bottom row without the 2-unit lift.
                    switch (one_page_print_num)
                    {
                        case 1:
                            if (j == 0)
                            {
                                x = e.PageBounds.Width / 2 - width / 2 - 12;
                                y = e.PageBounds.Height / 2 - height / 2;
                            }
                            break;
                        case 2:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 4:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 6:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                            }
                            break;

                        case 8:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 6:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                                case 7:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                            }
                            break;
                    }
                    // The Russian header labels use the same form fields as the other branches.
                    string str_Title = "протокол испытания";
                    string str_GongChengMingCheng = "Название проекта：" + this.textBox1.Text;
                    string str_RiQi = "дата：" + this.dateTimePicker1.Text;
                    string str_CeShiDiDian = "место проведения испытания：" + this.textBox2.Text;
                    string str_CaoZuoZhe = "оператор：" + this.textBox4.Text;
                    string str_GuangLanXinXi = "оптический кабель информации：";
                    string str_Type = "виды";
                    string str_MingCheng = "имя";
                    string str_TotalDistance = "общая длина";

                    //光纤参数
                    string str_GuangXianXinXi = "волоконно - оптической информации：";
                    string str_Type1 = "тип";
                    string str_GuangXinHao1 = "основной номер";
                    string str_Distance1 = "длина";
                    string str_TotalDec = "вобщей сложности затухания";
                    string str_IORAndDecRate = "коэффициент затухания";
                    #endregion
                    #region 起始
                    int x1, y1;
                    // The header box and title are drawn only in the first slot of each sheet.
                    if (j == 0)
                    {
                        x1 = x; y1 = y + returnStringHeight1;
                        // 绘制 光缆名称
                        formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + 2 * returnStringHeight1 - xieXianValue, width - returnStringHeight1, returnStringHeight1 * 3);
                        int heng = y + returnStringHeight1 * 4 - xieXianValue;
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng, x + width + leftMargin / 2 - returnStringHeight1, heng);
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng - returnStringHeight1, x + width + leftMargin / 2 - returnStringHeight1, heng - returnStringHeight1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;

                        // 绘制标题
                        formGraphics.DrawString(str_GongChengMingCheng, printFont1, drawLGBrush, x1, y1);
                        // As in the Chinese layout, date and operator start 510 units from the
                        // left text edge.
                        formGraphics.DrawString(str_RiQi, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        formGraphics.DrawString(str_CeShiDiDian, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString(str_CaoZuoZhe, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        // The cable line holds three captions at thirds of the 700 width.
                        formGraphics.DrawString("Кабель категории:" + this.textBox5.Text, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString("оптический кабель имя:" + this.textBox6.Text, printFont1, drawLGBrush, x1 + width / 3, y1);
                        formGraphics.DrawString("волокно типа:" + this.textBox8.Text, printFont1, drawLGBrush, x1 + width / 3 + width / 3, y1);
                        x1 = x + leftMargin / 2;
                        y1 = y + 1;

                        SizeF measuredSize = formGraphics.MeasureString(str_Title, printFont);
                        switch (one_page_print_num)
                        {
                            case 1:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2 - 10, y1 + 15);
                                break;
                            case 2:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                            case 6:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1 - 5);
                                break;
                            case 4:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                        }
                    }
                    #endregion
                    // The trace section follows the same marker and image rules as the other
                    // branches.
                    if (part_2)
                    {
                        if (sorData.sorDeliver.ad.sorVersion >= 205)
                        {
                            if (BiaoTi.hasCursor == true)
                            {
                                Curve._mark_a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                                Curve._mark_b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                            }
                        }
                        else
                        {
                            Curve._mark_a = 0;
                            Curve._mark_b = 0;
                        }
                        // The trace rectangle uses the Chinese branch offsets: 5 units below the
                        // offset sum and two rows plus 2 shorter than the chart.
                        Rectangle srcRect = new Rectangle(x + leftMargin / 2, y + 6 * returnStringHeight1 + printFont.Height + 5, this.tChart1.Width, this.tChart1.Height - 2 * returnStringHeight1 + 2);
                        //测试用曲线
                        PointF[] curvePoints = new PointF[] {
                    new PointF( -0.9f ,2.23f),
                    new PointF( -0.3f,-2.23f),
                    new PointF( 0.3f,2.23f),

                    new PointF( 0.4f,3.191f),
                    new PointF( 0.5f,4.264f),
                    new PointF( 0.6f,5.525f),
                    new PointF( 0.7f,6.964f),
                    new PointF( 0.8f,8.436f),
                    new PointF( 0.9f,9.582f),
                    new PointF( 1.0f,10.0f),
                    new PointF( 1.1f,9.654f),
                    new PointF( 1.2f,8.878f),
                    new PointF( 1.3f,7.998f),
                    new PointF( 1.4f,7.179f),
                    new PointF( 1.5f,6.470f),
                    new PointF( 1.6f,5.871f),
                    new PointF( 1.7f,0.0f),
                    new PointF( 1.8f,0.0f),

                    new PointF( 1.9f,5.525f),
                    new PointF( 2.0f,0.0f),
                    new PointF( 2.1f,8.436f),
                    new PointF( 2.2f,9.582f),
                    new PointF( 2.3f,10.0f),
                    new PointF( 2.4f,9.654f),
                    new PointF( 2.5f,8.878f),
                    new PointF( 2.6f,7.998f),
                    new PointF( 2.7f,7.179f),
                    new PointF( 2.8f,6.470f)};


                        // One point per sample, bounded by dBArray's length.
                        PointF[] tempCurle = new PointF[sorData.sorDeliver.dBArray.Length];
                        for (int i = 0; i < sorData.sorDeliver.dBArray.Length; i++)
                        {
                            tempCurle[i].X = (float)sorData.sorDeliver.DistanceArray[i];
                            tempCurle[i].Y = (float)sorData.sorDeliver.dBArray[i];
                        }
                        Curve myCurve = new Curve(tempCurle, 800, 600);
                        Curve myCurve1 = new Curve(curvePoints, 800, 600);
                        formGraphics.DrawImage(myCurve.CurveImage, srcRect);

                    }

                    if (part_3)
                    {
                        // With two per page the conditions go beside the trace. Here x1 adds the
                        // half margin before the chart width, which gives the same position.
                        if (one_page_print_num == 2)
                        {
                            x1 = x + leftMargin / 2 + this.tChart1.Width;
                            y1 = y + 6 * returnStringHeight1 + printFont.Height;
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            //标点
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                        }
                        else
                        {
                            // In box layouts the conditions box sits under the chart area and is
                            // six rows tall.
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, width1 - returnStringHeight1, returnStringHeight1 * 6);
                            if (BiaoTi.hasGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            if (BiaoTi.hasMicroGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 10 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            SizeF measuredSizetest = formGraphics.MeasureString(str_JianCeTiaoJian, printFont1);
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            // As in the English branch, the right-hand values sit at x + width1 /
                            // 2 with no half margin.
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                        }
                    }
                    if (part_4)
                    {
                        // With two per page the table goes under the trace. There is a single
                        // heading row, so the rules are at rows 5 and 6.
                        if (one_page_print_num == 2)
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            SizeF measuredSizetest = formGraphics.MeasureString(TableHeadLine, printFont1);
                            formGraphics.DrawString(TableHeadLine, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2 - leftMargin / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // The seven heading x positions are multiples of width1 / 8. The last
                            // one moves by width1 / 20 in the four-per-page layout.
                            formGraphics.DrawString(No, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(teipS, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(distans, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(poteri, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(otrajenie, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(konsent, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // The 20-row cap applies here too.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20) row = 20;
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;

                            }
                        }
                        else
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            // In box layouts the table has one heading row, so its rules are at
                            // rows 11 and 12, as in the Chinese branch.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + returnStringHeight1 + 5 * returnStringHeight1 + printFont.Height;
                            SizeF measuredSizetest = formGraphics.MeasureString(TableHeadLine, printFont1);
                            formGraphics.DrawString(TableHeadLine, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(No, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(teipS, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(distans, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(poteri, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(otrajenie, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(konsent, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(allpoteri, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // At most 20 event rows per file.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20)
                                row = 20;//只打印20行

                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;
                            }
                        }
                    }

                    // The file name, fibre number and optional measurement time are drawn per
                    // slot, with Russian captions.
                    formGraphics.DrawString("имя файла:" + listView2.Items[file_printed_num].Text, printFont1, Brushes.Black, x + leftMargin / 2, y + 4 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The index advances after the file name has been read.
                    file_printed_num++;
                    formGraphics.DrawString("основной номер волокна：" + guangxianxinhao, printFont1, Brushes.Black, x + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    DateTime dt = IntToTime(sorData.sorDeliver.sr.iSORTime.ToString());
                    if (BiaoTi.hasTime == true)
                        formGraphics.DrawString("измерение времени：" + dt.ToString(), printFont1, Brushes.Black, x + width1 / 2 + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    guangxianxinhao++;
                    //打印子项结束
                    if (file_printed_num == file_need_print_num)
                    {
                        break;
                    }
                }
                // 打印页码
                page_printed_num++;
                // The page label puts the number between two words, for example "Глава2 Стр.".
                SizeF measuredize = formGraphics.MeasureString("Глава" + page_printed_num.ToString() + " Стр.", printFont1);
                formGraphics.DrawString("Глава" + page_printed_num.ToString() + " Стр.", printFont1, Brushes.Black, (e.PageBounds.Width - width) / 2 + leftMargin / 2, e.PageBounds.Height / 2 - height / 2 - returnStringHeight2);
                int banBenQianZhui = 180;
                if (one_page_print_num == 1)
                    banBenQianZhui = 240;

                if (BiaoTi.hasVersion == true)
                    formGraphics.DrawString(Form1.VERSION, printFont1, Brushes.Black, e.PageBounds.Width - leftMargin / 2 - banBenQianZhui, e.PageBounds.Height - 20);
                // Paging ends the same way: counters reset and yulan_1 clears on the last sheet.
                if (page_printed_num < page_need_print_num)
                    e.HasMorePages = true;
                else
                {
                    yulan_1 = false;
                    e.HasMorePages = false;
                    page_printed_num = 0;
                    file_printed_num = 0;
                }
            }

            // 繁体打印            
            else if (WinZhi.Languae_selected == 3)
            {
                // 需要打印文件数
                file_need_print_num = listView2.Items.Count;

                // 一页打印数
                one_page_print_num = 4;
                // This branch repeats the layout with Traditional Chinese labels. The radio button
                // logic and the page count are identical.
                if (this.radioButton1.Checked) one_page_print_num = 1;    // 每页打印1份数据
                if (this.radioButton2.Checked) one_page_print_num = 2;   // 每页打印2份数据
                if (this.radioButton3.Checked) one_page_print_num = 4;   // 每页打印4份数据
                if (this.radioButton4.Checked) one_page_print_num = 6;   // 每页打印6份数据

                // 需要打印页数
                if (file_need_print_num <= one_page_print_num) page_need_print_num = 1;
                else if (file_need_print_num % one_page_print_num != 0) page_need_print_num = file_need_print_num / one_page_print_num + 1;
                else page_need_print_num = file_need_print_num / one_page_print_num;
                // 页数为1
                if (yulan_1) page_need_print_num = 1;

                // The same centred 700 by 1100 report area.
                int width = 700, height = 1100;   // 页面宽高
                int width1 = width, height1 = height;
                int x = e.PageBounds.Width / 2 - width / 2;   // 水平坐标
                int y = e.PageBounds.Height / 2 - height / 2; // 垂直坐标

                // The headings include units in parentheses, so the table uses a single heading
                // row.
                string str_SheJianCeCeBiao = "事件清單";
                string strIndex = "序號";
                string strType = "類型";
                string strDistance = "距離(km)";
                string strLoss = "損耗(dB)";
                string str_strReturnLoss = "反射(dB)";
                string str_Slope = "衰減率(dB/km)";
                string str_CumulativeLoss = "累計損耗(dB)";

                // 横坐标增加
                int plusX = 0;

                // 是否按控制打印分为四部分
                part_1 = true;
                // The same three checkboxes choose the sections.
                part_2 = this.checkBox1.Checked;
                part_3 = this.checkBox3.Checked;
                part_4 = this.checkBox2.Checked;

                // 设置打印格式相关参数
                int printWordSize = 9;    // 打印文字的大小
                int lineDValue = 1;      // 打印线条线宽
                int returnStringHeight = 4;  // 行距值
                // zhexianValue lifts borders here, as in the English branch.
                int zhexianValue = 1;       // 斜线高度
                int printedTableWordSize = 9;//已打印的表格文字大小

                // The layout switch gives the same sizes as in every other branch.
                switch (one_page_print_num)
                {
                    case 1: //每页打印1个文件
                        width1 = width;
                        height1 = height;
                        printWordSize = 10;    // 打印文字的大小
                        returnStringHeight = 4;  // 行距值
                        zhexianValue = 2;       // 斜线高度
                        printedTableWordSize = 10;//已打印的表格文字大小

                        break;
                    case 2: //每页打印2个文件
                        width1 = width;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        zhexianValue = 1;       // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小
                        break;
                    case 4: //每页打印4个文件
                        width1 = width / 2;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        zhexianValue = 1;       // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小
                        break;
                    case 6://每页打印6个文件
                        width1 = width / 2;
                        height1 = height / 3;
                        printWordSize = 4;    // 打印文字的大小
                        returnStringHeight = 1;  // 行距值
                        printedTableWordSize = 4;//已打印的表格文字大小
                        zhexianValue = 0;       // 斜线高度
                        break;
                    case 8://每页打印8个文件
                        width1 = width / 2;
                        height1 = height / 4;
                        //打印文字的大小
                        printWordSize = 4;
                        break;
                }
                // The pen width is 1 for the one-per-page layout and 0 otherwise.
                lineDValue = printWordSize / 10;

                // 设置绘图环境
                Graphics formGraphics = e.Graphics;
                LinearGradientBrush drawLGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                // The 宋体 fonts are used here, as in the simplified Chinese branch.
                Font printFont = new Font("宋体", 12, FontStyle.Bold);
                Font printFont1 = new Font("宋体", printWordSize);
                formGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // 设置打印行距
                int returnStringHeight1 = printFont1.Height + returnStringHeight;
                int returnStringHeight2 = returnStringHeight1;

                // 左右边距
                int leftMargin = leftMargins;
                Pen guangxianGuihuaLinePen = new Pen(Color.Red, lineDValue);        // 光纤规划文字下划线
                Pen guangLanWordPen = new Pen(Color.Blue, lineDValue);           // 蓝色边框的曲线下划线

                int tChartHeight = width1 - width1 / 4;// 截图缩小

                #region 每页打印的份数
                // 每页打印4份数据

                //设置打印格式

                if (page_printed_num == 0)
                {
                    // The fibre number is seeded on the first sheet, with empty or invalid text
                    // giving 1.
                    int.TryParse(this.textBox9.Text, out guangxianxinhao);
                    if (guangxianxinhao == 0)
                        guangxianxinhao = 1;
                }

                // One file per slot, continuing from the previous sheet.
                for (int j = 0; j < one_page_print_num; j++)
                {
                    table1.Clear();
                    sorData.UITable.Clear();
                    // Tables are cleared, then the file is loaded before any value from it is
                    // read.
                    openfile(listView2.Items[file_printed_num].ToolTipText);
                    string strLanGuangXian = "";
                    int pTableY = tChart1.Height;
                    Font printFont2 = new Font("宋体", printedTableWordSize);

                    // 打印格式设置
                    string str_JianCeTiaoJian = "量測條件";
                    string str_GuangBiaoXinXi = "光標資訊";

                    // The condition labels mirror the simplified Chinese ones, with the
                    // backscatter and reflectance values negated.
                    strLanGuangXian = "波長     " + sorData.sorDeliver.sr.iWL.ToString() + " nm";
                    string strPingJunShiJian = "平均時間 " + sorData.sorDeliver.sr.iAT.ToString() + " s";
                    string str_CaiYangDian = "採樣點";
                    string strMaiKuang = "脈寬     " + sorData.sorDeliver.sr.iPW.ToString() + " ns";
                    string str_HuiSanXiShu = "回散係數 " + (-sorData.sorDeliver.sr.fBC).ToString();
                    string str_Distance = "距離";
                    string strJuLiFanWei = "距離範圍 " + sorData.sorDeliver.sr.iRD.ToString() + " m";
                    string str_FanSheMenXian = "反射門限 " + (-sorData.sorDeliver.sr.fRT).ToString() + " dB";
                    string str_Dec = "衰減";
                    string str_ZheSheLv = "折射率   " + sorData.sorDeliver.sr.fIOR.ToString();
                    string str_jieshuMenXian = "結束門限 " + sorData.sorDeliver.sr.fET.ToString() + " dB";
                    string str_DecRate = "衰減率";
                    string str_shuaijianMenXian = "衰減門限 " + sorData.sorDeliver.sr.fLT.ToString() + " dB";

                    // Marker readouts need sorVersion 205 or more.
                    if (sorData.sorDeliver.ad.sorVersion >= 205)
                    {
                        float a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                        float b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                        float a1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markAIndex];
                        float b1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markBIndex];
                        str_Distance = "距離 " + ToFixed(Math.Abs(b - a), 3) + "m";
                        str_Dec = "衰減 " + ToFixed(Math.Abs(b1 - a1), 3) + "dB";
                        // As elsewhere, a zero marker span makes the rate infinite or NaN, so the
                        // range test prints the placeholder instead.
                        double d1 = Math.Abs((b1 - a1) / (b - a) * 1000d);
                        if (d1 < 100 && d1 > 0 && b - a != 0)
                        {
                            str_DecRate = "衰減率 " + ToFixed(d1, 4) + "dB/km";
                        }
                        else
                            str_DecRate = "衰減率 -.--";
                    }
                    // The slot origins match the simplified Chinese branch.
                    switch (one_page_print_num)
                    {
                        case 1:
                            if (j == 0)
                            {
                                x = e.PageBounds.Width / 2 - width / 2 - 12;
                                y = e.PageBounds.Height / 2 - height / 2;
                            }
                            break;
                        case 2:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 4:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 6:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 + height / 2 - height / 3;
                                    break;
                            }
                            break;

                        case 8:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 4;
                                    break;
                                case 4:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 5:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 6:
                                    x = e.PageBounds.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                                case 7:
                                    x = e.PageBounds.Width / 2;
                                    y = e.PageBounds.Height / 2 + height / 4;
                                    break;
                            }
                            break;
                    }
                    // The header labels combine fixed Traditional Chinese text with the form
                    // fields.
                    string str_Title = "測試報告";
                    string str_GongChengMingCheng = "工程名稱：" + this.textBox1.Text;
                    string str_RiQi = "日期：" + this.dateTimePicker1.Text;
                    string str_CeShiDiDian = "測試地點：" + this.textBox2.Text;
                    string str_CaoZuoZhe = "操作者：" + this.textBox4.Text;
                    string str_GuangLanXinXi = "光纜資訊：";
                    string str_Type = "種類";
                    string str_MingCheng = "名稱";
                    string str_TotalDistance = "總長度";

                    //光纤参数
                    string str_GuangXianXinXi = "光纖資訊：";
                    string str_Type1 = "類型";
                    string str_GuangXinHao1 = "芯號";
                    string str_Distance1 = "長度";
                    string str_TotalDec = "總衰耗";
                    string str_IORAndDecRate = "衰減率";
                    #endregion
                    #region 起始
                    int x1, y1;
                    // The header is drawn only in the first slot.
                    if (j == 0)
                    {
                        x1 = x; y1 = y + returnStringHeight1;
                        // 绘制 光缆名称
                        formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + 2 * returnStringHeight1 - zhexianValue, width - returnStringHeight1, returnStringHeight1 * 3);
                        int heng = y + returnStringHeight1 * 4 - zhexianValue;
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng, x + width + leftMargin / 2 - returnStringHeight1, heng);
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng - returnStringHeight1, x + width + leftMargin / 2 - returnStringHeight1, heng - returnStringHeight1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;

                        // 绘制标题
                        formGraphics.DrawString(str_GongChengMingCheng, printFont1, drawLGBrush, x1, y1);
                        // Date and operator are placed 510 units from the left text edge.
                        formGraphics.DrawString(str_RiQi, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        formGraphics.DrawString(str_CeShiDiDian, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString(str_CaoZuoZhe, printFont1, drawLGBrush, x1 + width / 2 + 160, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        // The cable type, name and fibre type sit at thirds of the width.
                        formGraphics.DrawString("光纜種類:" + this.textBox5.Text, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString("光纜名稱:" + this.textBox6.Text, printFont1, drawLGBrush, x1 + width / 3, y1);
                        formGraphics.DrawString("光纖類型:" + this.textBox8.Text, printFont1, drawLGBrush, x1 + width / 3 + width / 3, y1);
                        x1 = x + leftMargin / 2;
                        y1 = y + 1;

                        SizeF measuredSize = formGraphics.MeasureString(str_Title, printFont);
                        switch (one_page_print_num)
                        {
                            case 1:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2 - 10, y1 + 15);
                                break;
                            case 2:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                            case 6:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1 - 5);
                                break;
                            case 4:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                        }
                    }
                    #endregion
                    // The trace section follows the shared marker rules.
                    if (part_2)
                    {
                        if (sorData.sorDeliver.ad.sorVersion >= 205)
                        {
                            if (BiaoTi.hasCursor == true)
                            {
                                Curve._mark_a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                                Curve._mark_b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                            }
                        }
                        else
                        {
                            Curve._mark_a = 0;
                            Curve._mark_b = 0;
                        }
                        // The trace rectangle uses the +5 and +2 offsets of the simplified Chinese
                        // branch.
                        Rectangle srcRect = new Rectangle(x + leftMargin / 2, y + 6 * returnStringHeight1 + printFont.Height + 5, this.tChart1.Width, this.tChart1.Height - 2 * returnStringHeight1 + 2);
                        //测试用曲线
                        PointF[] curvePoints = new PointF[] {
                    new PointF( -0.9f ,2.23f),
                    new PointF( -0.3f,-2.23f),
                    new PointF( 0.3f,2.23f),

                    new PointF( 0.4f,3.191f),
                    new PointF( 0.5f,4.264f),
                    new PointF( 0.6f,5.525f),
                    new PointF( 0.7f,6.964f),
                    new PointF( 0.8f,8.436f),
                    new PointF( 0.9f,9.582f),
                    new PointF( 1.0f,10.0f),
                    new PointF( 1.1f,9.654f),
                    new PointF( 1.2f,8.878f),
                    new PointF( 1.3f,7.998f),
                    new PointF( 1.4f,7.179f),
                    new PointF( 1.5f,6.470f),
                    new PointF( 1.6f,5.871f),
                    new PointF( 1.7f,0.0f),
                    new PointF( 1.8f,0.0f),

                    new PointF( 1.9f,5.525f),
                    new PointF( 2.0f,0.0f),
                    new PointF( 2.1f,8.436f),
                    new PointF( 2.2f,9.582f),
                    new PointF( 2.3f,10.0f),
                    new PointF( 2.4f,9.654f),
                    new PointF( 2.5f,8.878f),
                    new PointF( 2.6f,7.998f),
                    new PointF( 2.7f,7.179f),
                    new PointF( 2.8f,6.470f)};


                        // One point per sample, bounded by dBArray.
                        PointF[] tempCurle = new PointF[sorData.sorDeliver.dBArray.Length];
                        for (int i = 0; i < sorData.sorDeliver.dBArray.Length; i++)
                        {
                            tempCurle[i].X = (float)sorData.sorDeliver.DistanceArray[i];
                            tempCurle[i].Y = (float)sorData.sorDeliver.dBArray[i];
                        }
                        Curve myCurve = new Curve(tempCurle, 800, 600);
                        Curve myCurve1 = new Curve(curvePoints, 800, 600);
                        formGraphics.DrawImage(myCurve.CurveImage, srcRect);

                    }

                    if (part_3)
                    {
                        // With two per page the conditions are printed beside the trace.
                        if (one_page_print_num == 2)
                        {
                            x1 = x + this.tChart1.Width + leftMargin / 2;
                            y1 = y + 6 * returnStringHeight1 + printFont.Height;
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            //标点
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                        }
                        else
                        {
                            // In box layouts the conditions box sits under the chart area.
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, width1 - returnStringHeight1, returnStringHeight1 * 6);

                            if (BiaoTi.hasGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);

                            if (BiaoTi.hasMicroGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 10 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);

                            SizeF measuredSizetest = formGraphics.MeasureString(str_JianCeTiaoJian, printFont1);
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            // Right-hand values here start at x + width1 / 2, without the half
                            // margin.
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                        }
                    }
                    if (part_4)
                    {
                        // With two per page the table sits under the trace, its single heading row
                        // framed by rules at rows 5 and 6.
                        if (one_page_print_num == 2)
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2 - leftMargin / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // The 20-row cap applies.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20) row = 20;
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 6 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;

                            }
                        }
                        else
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            // In box layouts the rules at rows 11 and 12 frame the single heading
                            // row.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height - zhexianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + returnStringHeight1 + 5 * returnStringHeight1 + printFont.Height;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // At most 20 rows per file.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20)
                                row = 20;//只打印20行

                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 12 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;
                            }
                        }
                    }

                    // The file name line is drawn for every slot, at the same offset under the
                    // header band.
                    formGraphics.DrawString("檔案名稱:" + listView2.Items[file_printed_num].Text, printFont1, Brushes.Black, x + leftMargin / 2, y + 4 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The index advances only after the name has been read.
                    file_printed_num++;
                    formGraphics.DrawString("光纖芯號：" + guangxianxinhao, printFont1, Brushes.Black, x + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    DateTime dt = IntToTime(sorData.sorDeliver.sr.iSORTime.ToString());
                    if (BiaoTi.hasTime == true)
                        formGraphics.DrawString("測試時間：" + dt.ToString(), printFont1, Brushes.Black, x + width1 / 2 + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    guangxianxinhao++;

                    //打印子项结束
                    if (file_printed_num == file_need_print_num)
                    {
                        break;
                    }
                }
                // 打印页码
                page_printed_num++;
                // The page label wraps the number in two characters, for example "第2頁".
                SizeF measuredize = formGraphics.MeasureString("第" + page_printed_num.ToString() + "頁", printFont1);
                formGraphics.DrawString("第" + page_printed_num.ToString() + "頁", printFont1, Brushes.Black, (e.PageBounds.Width - width) / 2 + leftMargin / 2, e.PageBounds.Height / 2 - height / 2 - returnStringHeight2);

                int banBenQianZhui = 180;
                if (one_page_print_num == 1)
                    banBenQianZhui = 240;

                if (BiaoTi.hasVersion == true)
                    formGraphics.DrawString(Form1.VERSION, printFont1, Brushes.Black, e.PageBounds.Width - leftMargin / 2 - banBenQianZhui, e.PageBounds.Height - 20);
                // On the last sheet the counters reset so the next job starts at the first file.
                if (page_printed_num < page_need_print_num)
                    e.HasMorePages = true;
                else
                {
                    yulan_1 = false;
                    e.HasMorePages = false;
                    page_printed_num = 0;
                    file_printed_num = 0;
                }
            }
            #region
            else if (WinZhi.Languae_selected == 4)
            {
                // 需要打印文件数
                file_need_print_num = listView2.Items.Count;

                // 一页打印数
                one_page_print_num = 4;
                // The Portuguese branch repeats the same paging and radio button logic.
                if (this.radioButton1.Checked) one_page_print_num = 1;    // 每页打印1份数据
                if (this.radioButton2.Checked) one_page_print_num = 2;   // 每页打印2份数据
                if (this.radioButton3.Checked) one_page_print_num = 4;   // 每页打印4份数据
                if (this.radioButton4.Checked) one_page_print_num = 6;   // 每页打印6份数据

                // 需要打印页数
                if (file_need_print_num <= one_page_print_num) page_need_print_num = 1;
                else if (file_need_print_num % one_page_print_num != 0) page_need_print_num = file_need_print_num / one_page_print_num + 1;
                else page_need_print_num = file_need_print_num / one_page_print_num;
                // 页数为1
                if (yulan_1) page_need_print_num = 1;

                int width = 700, height = 1100;   // 页面宽高
                int width1 = width, height1 = height;

                // el is a copy of e.PageBounds, because Rectangle is a struct. Its Width and
                // Height equal the page's, and the repeated copies further down yield the same
                // values, so x and y match the other branches.
                Rectangle el = e.PageBounds;
                int x = el.Width / 2 - width / 2;   // 水平坐标

                el = e.PageBounds;
                int y = el.Height / 2 - height / 2; // 垂直坐标
                // These headings have no units. As in the English branch, a units row under them
                // shifts the table one row down.
                string str_SheJianCeCeBiao = "Lista de Eventos";
                string strIndex = "No.";
                string strType = "TipoEvento";
                string strDistance = "Dist.";
                string strLoss = "Perda";
                string str_strReturnLoss = "PerdaRetorn";
                string str_Slope = "Slope";
                string str_CumulativeLoss = "Perda Acumulada";

                // 横坐标增加
                int plusX = 0;

                // 是否按控制打印分为四部分
                part_1 = true;
                // The section flags come from the same checkboxes as in every branch.
                part_2 = this.checkBox1.Checked;
                part_3 = this.checkBox3.Checked;
                part_4 = this.checkBox2.Checked;

                // 设置打印格式相关参数
                int printWordSize = 9;    // 打印文字的大小
                int lineDValue = 1;      // 打印线条线宽
                int returnStringHeight = 4;  // 行距值
                int xieXianValue = 1;       // 斜线高度
                int printedTableWordSize = 9;//已打印的表格文字大小

                // The layout switch gives the same sizes and spacing as in every branch.
                switch (one_page_print_num)
                {
                    case 1: //每页打印1个文件
                        width1 = width;
                        height1 = height;

                        printWordSize = 10;    // 打印文字的大小
                        returnStringHeight = 4;  // 行距值
                        xieXianValue = 2;      // 斜线高度

                        printedTableWordSize = 10;//已打印的表格文字大小

                        break;
                    case 2: //每页打印2个文件
                        width1 = width;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 4: //每页打印4个文件
                        width1 = width / 2;
                        height1 = height / 2;

                        printWordSize = 6;    // 打印文字的大小
                        returnStringHeight = 2;  // 行距值
                        xieXianValue = 1;      // 斜线高度

                        printedTableWordSize = 5;//已打印的表格文字大小

                        break;
                    case 6://每页打印6个文件
                        width1 = width / 2;
                        height1 = height / 3;
                        printWordSize = 4;    // 打印文字的大小
                        returnStringHeight = 1;  // 行距值
                        printedTableWordSize = 4;//已打印的表格文字大小
                        xieXianValue = 0;       // 斜线高度

                        break;
                    case 8://每页打印8个文件
                        width1 = width / 2;
                        height1 = height / 4;
                        //打印文字的大小
                        printWordSize = 4;
                        break;
                }
                // The pen width is 1 for the 10-point layout and 0 for the smaller ones.
                lineDValue = printWordSize / 10;

                // 设置绘图环境
                Graphics formGraphics = e.Graphics;
                LinearGradientBrush drawLGBrush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                // The Portuguese text is printed in the same 宋体 fonts as the Chinese branches.
                Font printFont = new Font("宋体", 12, FontStyle.Bold);
                Font printFont1 = new Font("宋体", printWordSize);

                formGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;

                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // 设置打印行距
                int returnStringHeight1 = printFont1.Height + returnStringHeight;
                int returnStringHeight2 = returnStringHeight1;

                // 左右边距
                int leftMargin = this.leftMargins;
                Pen guangxianGuihuaLinePen = new Pen(Color.Red, lineDValue);        // 光纤规划文字下划线
                Pen guangLanWordPen = new Pen(Color.Blue, lineDValue);           // 蓝色边框的曲线下划线

                int tChartHeight1 = width1 - width1 / 4;// 截图缩小

                #region 每页打印的份数
                // 每页打印4份数据

                //设置打印格式
                if (page_printed_num == 0)
                {
                    // The fibre number is seeded on the first sheet only.
                    int.TryParse(this.textBox9.Text, out guangxianxinhao);
                    if (guangxianxinhao == 0)
                        guangxianxinhao = 1;
                }

                // One file per slot, continuing from the last sheet's position.
                for (int j = 0; j < one_page_print_num; j++)
                {
                    table1.Clear();
                    sorData.UITable.Clear();
                    openfile(listView2.Items[file_printed_num].ToolTipText);
                    string strLanGuangXian = "";
                    int pTableY = tChart1.Height;
                    Font printFont2 = new Font("宋体", printedTableWordSize);

                    // 打印格式设置
                    string str_JianCeTiaoJian = "Condições da Medição";
                    string str_GuangBiaoXinXi = "cursor de informação";

                    // The Portuguese condition labels are padded with spaces; two values are
                    // negated, as in every branch.
                    strLanGuangXian = "Comp. de Onda  " + sorData.sorDeliver.sr.iWL.ToString() + " nm";
                    string strPingJunShiJian = "Média        " + sorData.sorDeliver.sr.iAT.ToString() + " s";
                    string str_CaiYangDian = "Ponto de amostragem";
                    string strMaiKuang = "Largura de Pulso " + sorData.sorDeliver.sr.iPW.ToString() + " ns";
                    string str_HuiSanXiShu = "Retroespelhamento " + (-sorData.sorDeliver.sr.fBC).ToString();
                    string str_Distance = "Distância";
                    string strJuLiFanWei = "Dist. Alcance  " + sorData.sorDeliver.sr.iRD.ToString() + " m";
                    string str_FanSheMenXian = "Reflectância    " + (-sorData.sorDeliver.sr.fRT).ToString() + " dB";
                    string str_Dec = "Perda";
                    string str_ZheSheLv = "Índice de Grupo " + sorData.sorDeliver.sr.fIOR.ToString();
                    string str_jieshuMenXian = "Fim de Fibra    " + sorData.sorDeliver.sr.fET.ToString() + " dB";
                    string str_DecRate = "Inclinação";
                    string str_shuaijianMenXian = "Atenuação    " + sorData.sorDeliver.sr.fLT.ToString() + " dB";

                    // Marker readouts again require sorVersion 205 or more.
                    if (sorData.sorDeliver.ad.sorVersion >= 205)
                    {
                        float a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                        float b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                        float a1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markAIndex];
                        float b1 = (float)sorData.sorDeliver.dBArray[sorData.sorDeliver.ad.markBIndex];
                        str_Distance = "Distância " + ToFixed(Math.Abs(b - a), 3) + "m";
                        str_Dec = "Perda " + ToFixed(Math.Abs(b1 - a1), 3) + "dB";
                        // Markers 1000 apart with a 0.25 dB difference give 0.25 / 1000 * 1000 =
                        // 0.25 dB/km. A zero span falls through to the placeholder.
                        double d1 = Math.Abs((b1 - a1) / (b - a) * 1000d);
                        if (d1 < 100 && d1 > 0 && b - a != 0)
                        {
                            str_DecRate = "Inclinação " + ToFixed(d1, 4) + "dB/km";
                        }
                        else
                            str_DecRate = "Inclinação -.--";
                    }
                    // The slot origins match the English branch, including the 2-unit lift of the
                    // bottom row in the six-per-page grid.
                    switch (one_page_print_num)
                    {
                        case 1:
                            if (j == 0)
                            {
                                x = e.PageBounds.Width / 2 - width / 2 - 12;
                                y = e.PageBounds.Height / 2 - height / 2;
                            }
                            break;
                        case 2:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 4:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2;
                                    break;
                            }
                            break;
                        case 6:
                            switch (j)
                            {
                                case 0:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    x = e.PageBounds.Width / 2 - width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 3:
                                    x = e.PageBounds.Width / 2 - 12;
                                    y = e.PageBounds.Height / 2 - height / 2 + height / 3;
                                    break;
                                case 4:
                                    // The bottom row of six sits at H/2 + 550 - 366 - 2. el is
                                    // refreshed from PageBounds but holds the same size.
                                    el = e.PageBounds;
                                    x = el.Width / 2 - width / 2 - 12;
                                    el = e.PageBounds;
                                    y = el.Height / 2 + height / 2 - height / 3 - 2;
                                    break;
                                case 5:
                                    el = e.PageBounds;
                                    x = el.Width / 2 - 12;
                                    el = e.PageBounds;
                                    y = el.Height / 2 + height / 2 - height / 3 - 2;
                                    break;
                            }
                            break;

                        case 8:
                            switch (j)
                            {
                                case 0:
                                    el = e.PageBounds;
                                    x = el.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 1:
                                    el = e.PageBounds;
                                    x = el.Width / 2;
                                    y = e.PageBounds.Height / 2 - height / 2;
                                    break;
                                case 2:
                                    el = e.PageBounds;
                                    x = el.Width / 2 - width / 2;
                                    el = e.PageBounds;
                                    y = el.Height / 2 - height / 4;
                                    break;
                                case 3:
                                    el = e.PageBounds;
                                    x = el.Width / 2;
                                    el = e.PageBounds;
                                    y = el.Height / 2 - height / 4;
                                    break;
                                case 4:
                                    el = e.PageBounds;
                                    x = el.Width / 2 - width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 5:
                                    el = e.PageBounds;
                                    x = el.Width / 2;
                                    y = e.PageBounds.Height / 2;
                                    break;
                                case 6:
                                    el = e.PageBounds;
                                    x = el.Width / 2 - width / 2;
                                    el = e.PageBounds;
                                    y = el.Height / 2 + height / 4;
                                    break;
                                case 7:
                                    el = e.PageBounds;
                                    x = el.Width / 2;
                                    el = e.PageBounds;
                                    y = el.Height / 2 + height / 4;
                                    break;
                            }
                            break;
                    }
                    // The Portuguese header labels use the same form fields.
                    string str_Title = "Relatório";
                    string str_GongChengMingCheng = "Nome do Projeto：" + this.textBox1.Text;
                    string str_RiQi = "Data：" + this.dateTimePicker1.Text;
                    string str_CeShiDiDian = "Local：" + this.textBox2.Text;
                    string str_CaoZuoZhe = "Operador：" + this.textBox4.Text;
                    string str_GuangLanXinXi = "光缆信息：";
                    string str_Type = "种类";
                    string str_MingCheng = "名称";
                    string str_TotalDistance = "总长度";

                    //光纤参数
                    string str_GuangXianXinXi = "光纤信息：";
                    string str_Type1 = "类型";
                    string str_GuangXinHao1 = "芯号";
                    string str_Distance1 = "长度";
                    string str_TotalDec = "总衰耗";
                    string str_IORAndDecRate = "衰减率";
                    #endregion
                    #region 起始
                    int x1, y1;
                    // The header is drawn only in the first slot.
                    if (j == 0)
                    {
                        x1 = x; y1 = y + returnStringHeight1;
                        // 绘制 光缆名称
                        formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + 2 * returnStringHeight1 - xieXianValue, width - returnStringHeight1, returnStringHeight1 * 3);
                        int heng = y + returnStringHeight1 * 4 - xieXianValue;
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng, x + width + leftMargin / 2 - returnStringHeight1, heng);
                        formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, heng - returnStringHeight1, x + width + leftMargin / 2 - returnStringHeight1, heng - returnStringHeight1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;

                        // 绘制标题
                        formGraphics.DrawString(str_GongChengMingCheng, printFont1, drawLGBrush, x1, y1);
                        // As in the English branch, the date starts at the middle of the width,
                        // since width - width / 2 is 350.
                        formGraphics.DrawString(str_RiQi, printFont1, drawLGBrush, x1 + width - width / 2, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        formGraphics.DrawString(str_CeShiDiDian, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString(str_CaoZuoZhe, printFont1, drawLGBrush, x1 + width / 2, y1);

                        x1 = x + leftMargin / 2;
                        y1 += returnStringHeight1;
                        // The cable line holds three captions at thirds of the width.
                        formGraphics.DrawString("Tipo do Cabo:" + this.textBox5.Text, printFont1, drawLGBrush, x1, y1);
                        formGraphics.DrawString("ID do Cabo:" + this.textBox6.Text, printFont1, drawLGBrush, x1 + width / 3, y1);
                        formGraphics.DrawString("Tipo de Fibra:" + this.textBox8.Text, printFont1, drawLGBrush, x1 + width / 3 + width / 3, y1);
                        x1 = x + leftMargin / 2;
                        y1 = y + 1;

                        SizeF measuredSize = formGraphics.MeasureString(str_Title, printFont);
                        switch (one_page_print_num)
                        {
                            case 1:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2 - 10, y1 + 15);
                                break;
                            case 2:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                            case 6:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1 - 5);
                                break;
                            case 4:
                                formGraphics.DrawString(str_Title, printFont, drawLGBrush, x1 + width / 2 - measuredSize.Width / 2, y1);
                                break;
                        }
                    }
                    #endregion
                    if (part_2)
                    {
                        // Marker fields are set or cleared before the trace image is built.
                        if (sorData.sorDeliver.ad.sorVersion >= 205)
                        {
                            if (BiaoTi.hasCursor == true)
                            {
                                Curve._mark_a = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markAIndex];
                                Curve._mark_b = (float)sorData.sorDeliver.DistanceArray[sorData.sorDeliver.ad.markBIndex];
                            }
                        }
                        else
                        {
                            Curve._mark_a = 0;
                            Curve._mark_b = 0;
                        }
                        // This trace rectangle uses the English offsets: 3 units down and exactly
                        // two rows shorter than the chart.
                        Rectangle srcRect = new Rectangle(x + leftMargin / 2, y + 6 * returnStringHeight1 + printFont.Height + 3, this.tChart1.Width, this.tChart1.Height - 2 * returnStringHeight1);

                        //测试用曲线
                        PointF[] curvePoints = new PointF[] {
                    new PointF( -0.9f ,2.23f),
                    new PointF( -0.3f,-2.23f),
                    new PointF( 0.3f,2.23f),

                    new PointF( 0.4f,3.191f),
                    new PointF( 0.5f,4.264f),
                    new PointF( 0.6f,5.525f),
                    new PointF( 0.7f,6.964f),
                    new PointF( 0.8f,8.436f),
                    new PointF( 0.9f,9.582f),
                    new PointF( 1.0f,10.0f),
                    new PointF( 1.1f,9.654f),
                    new PointF( 1.2f,8.878f),
                    new PointF( 1.3f,7.998f),
                    new PointF( 1.4f,7.179f),
                    new PointF( 1.5f,6.470f),
                    new PointF( 1.6f,5.871f),
                    new PointF( 1.7f,0.0f),
                    new PointF( 1.8f,0.0f),

                    new PointF( 1.9f,5.525f),
                    new PointF( 2.0f,0.0f),
                    new PointF( 2.1f,8.436f),
                    new PointF( 2.2f,9.582f),
                    new PointF( 2.3f,10.0f),
                    new PointF( 2.4f,9.654f),
                    new PointF( 2.5f,8.878f),
                    new PointF( 2.6f,7.998f),
                    new PointF( 2.7f,7.179f),
                    new PointF( 2.8f,6.470f)};


                        // One point per sample, bounded by dBArray's length.
                        PointF[] tempCurle = new PointF[sorData.sorDeliver.dBArray.Length];
                        for (int i = 0; i < sorData.sorDeliver.dBArray.Length; i++)
                        {
                            tempCurle[i].X = (float)sorData.sorDeliver.DistanceArray[i];
                            tempCurle[i].Y = (float)sorData.sorDeliver.dBArray[i];
                        }
                        Curve myCurve = new Curve(tempCurle, 800, 600);
                        Curve myCurve1 = new Curve(curvePoints, 800, 600);
                        formGraphics.DrawImage(myCurve.CurveImage, srcRect);

                    }

                    if (part_3)
                    {
                        // With two per page the conditions go beside the trace.
                        if (one_page_print_num == 2)
                        {
                            x1 = x + this.tChart1.Width + leftMargin / 2;
                            y1 = y + 6 * returnStringHeight1 + printFont.Height;
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            y1 += returnStringHeight1;
                            //标点
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1, y1);
                            y1 += returnStringHeight1;
                        }
                        else
                        {
                            // In box layouts the conditions box lies under the chart area.
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            formGraphics.DrawRectangle(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, width1 - returnStringHeight1, returnStringHeight1 * 6);

                            if (BiaoTi.hasGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);

                            if (BiaoTi.hasMicroGrid == true)
                                formGraphics.DrawLine(guangLanWordPen, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 / 2 + leftMargin / 2, y + returnStringHeight2 + 10 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);

                            SizeF measuredSizetest = formGraphics.MeasureString(str_JianCeTiaoJian, printFont1);
                            formGraphics.DrawString(str_JianCeTiaoJian, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strLanGuangXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            // Right-hand values start at x + width1 / 2, without the half margin.
                            formGraphics.DrawString(strPingJunShiJian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strMaiKuang, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_HuiSanXiShu, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(strJuLiFanWei, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_FanSheMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_ZheSheLv, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            formGraphics.DrawString(str_jieshuMenXian, printFont1, drawLGBrush, x1 + width1 / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString(str_shuaijianMenXian, printFont1, drawLGBrush, x1 + leftMargin / 2, y1);
                            x1 = x;
                            y1 += returnStringHeight1;
                        }
                    }
                    if (part_4)
                    {
                        // With two per page the table has two heading rows, names and units,
                        // framed by rules at rows 5 and 7.
                        if (one_page_print_num == 2)
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 5 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 3 * returnStringHeight1 + printFont.Height + pTableY + returnStringHeight1;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2 - leftMargin / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            // The units row sits under the distance, loss, return loss, slope and
                            // cumulative columns.
                            formGraphics.DrawString("(km)", printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                            formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            // At most 20 rows per file.
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20) row = 20;
                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 7 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;

                            }
                        }
                        else
                        {
                            //表格
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 11 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            // In box layouts rules at rows 11 and 13 frame the two heading rows.
                            formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height - xieXianValue);
                            x1 = x + leftMargin / 2;
                            y1 = y + returnStringHeight2 + 4 * returnStringHeight1 + pTableY + returnStringHeight1 + 5 * returnStringHeight1 + printFont.Height;
                            SizeF measuredSizetest = formGraphics.MeasureString(str_SheJianCeCeBiao, printFont1);
                            formGraphics.DrawString(str_SheJianCeCeBiao, printFont1, drawLGBrush, x1 + width1 / 2 - measuredSizetest.Width / 2, y1);
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;

                            formGraphics.DrawString(strIndex, printFont1, Brushes.Black, x1 + 0, y1);
                            formGraphics.DrawString(strType, printFont1, Brushes.Black, x1 + width1 / 8, y1);
                            formGraphics.DrawString(strDistance, printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString(strLoss, printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            // In the four-per-page layout return loss moves right 15 and slope 20.
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_strReturnLoss, printFont1, Brushes.Black, x1 + width1 / 2 + 15, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString(str_Slope, printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8 + 20, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    // In the four-per-page layout the cumulative loss heading
                                    // moves by width1 / 20 - 10 + 12. For a 350 slot that is 17 -
                                    // 10 + 12 = 19.
                                    formGraphics.DrawString(str_CumulativeLoss, printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20 - 10 + 12, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            formGraphics.DrawString("(km)", printFont1, Brushes.Black, x1 + width1 / 4, y1);
                            formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 - width1 / 8, y1);
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 / 2 + 15, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB/km)", printFont1, Brushes.Black, x1 + width1 / 2 + width1 / 8 + 20, y1);
                                    break;
                            }
                            switch (one_page_print_num)
                            {
                                case 1:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 2:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 6:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4, y1);
                                    break;
                                case 4:
                                    formGraphics.DrawString("(dB)", printFont1, Brushes.Black, x1 + width1 - width1 / 4 + width1 / 20 - 10 + 12, y1);
                                    break;
                            }
                            x1 = x + leftMargin / 2;
                            y1 += returnStringHeight1;
                            int row = sorData.UITable.Rows.Count;
                            if (row > 20)
                                row = 20;//只打印20行

                            for (int zz = 0; zz < row; zz++)
                            {
                                //斜线
                                formGraphics.DrawLine(guangLanWordPen, x + leftMargin / 2, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height, x + width1 + leftMargin / 2 - returnStringHeight1, y + returnStringHeight2 + 13 * returnStringHeight1 + pTableY + printFont.Height + (zz + 1) * printFont2.Height);
                                // 绘制表格
                                formGraphics.DrawString(sorData.UITable.Rows[zz][0].ToString(), printFont2, drawLGBrush, x1, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][1].ToString(), printFont2, drawLGBrush, x1 + width1 / 8, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][2].ToString(), printFont2, drawLGBrush, x1 + width1 / 4, y1);
                                formGraphics.DrawString(sorData.UITable.Rows[zz][3].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 4, y1);
                                // Data cells follow their headings' shifts: +15, +20 and, in the
                                // last column, width1 / 20 + 2 = 19 for a 350 slot.
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2 + 15, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][4].ToString(), printFont2, drawLGBrush, x1 + width1 / 2, y1);
                                        break;
                                }
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2 + 20, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][5].ToString(), printFont2, drawLGBrush, x1 + width1 / 8 + width1 / 2, y1);
                                        break;
                                }
                                switch (one_page_print_num)
                                {
                                    case 1:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 2:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                    case 4:
                                        // The last value moves 19 units for a 350 slot, the same
                                        // as the cumulative loss heading.
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2 + width1 / 20 + 2, y1);
                                        break;
                                    case 6:
                                        formGraphics.DrawString(sorData.UITable.Rows[zz][6].ToString(), printFont2, drawLGBrush, x1 + width1 / 4 + width1 / 2, y1);
                                        break;
                                }
                                x1 = x + leftMargin / 2;
                                y1 += printFont2.Height;
                            }
                        }
                    }

                    // The file name, fibre ID and optional time are drawn per slot, with
                    // Portuguese captions.
                    formGraphics.DrawString("Nome do Arquivo:" + listView2.Items[file_printed_num].Text, printFont1, Brushes.Black, x + leftMargin / 2, y + 4 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    // The index advances after the name has been read.
                    file_printed_num++;
                    formGraphics.DrawString("ID da Fibra:" + guangxianxinhao, printFont1, Brushes.Black, x + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    DateTime dt = IntToTime(sorData.sorDeliver.sr.iSORTime.ToString());
                    if (BiaoTi.hasTime == true)
                        formGraphics.DrawString("Hora da Medição:" + dt.ToString(), printFont1, Brushes.Black, x + width1 / 2 + leftMargin / 2, y + 5 * returnStringHeight1 + returnStringHeight2 + returnStringHeight1 / 2);
                    guangxianxinhao++;

                    //打印子项结束
                    if (file_printed_num == file_need_print_num)
                    {
                        break;
                    }
                }
                // 打印页码
                page_printed_num++;
                // The page label is the fixed caption followed directly by the number.
                SizeF measuredize = formGraphics.MeasureString("Paágina" + page_printed_num.ToString(), printFont1);
                formGraphics.DrawString("Paágina" + page_printed_num.ToString(), printFont1, Brushes.Black, (e.PageBounds.Width - width) / 2 + leftMargin / 2, e.PageBounds.Height / 2 - height / 2 - returnStringHeight2);

                int banBenQianZhui = 180;
                if (one_page_print_num == 1)
                    banBenQianZhui = 240;

                if (BiaoTi.hasVersion == true)
                    formGraphics.DrawString(Form1.VERSION, printFont1, Brushes.Black, e.PageBounds.Width - leftMargin / 2 - banBenQianZhui, e.PageBounds.Height - 20);
                // On the last sheet the counters reset and yulan_1 clears. A Languae_selected
                // value outside 0 to 4 matches no branch, draws nothing and leaves HasMorePages at
                // its default of false.
                if (page_printed_num < page_need_print_num)
                    e.HasMorePages = true;
                else
                {
                    yulan_1 = false;
                    e.HasMorePages = false;
                    page_printed_num = 0;
                    file_printed_num = 0;
                }
            }
            #endregion
        }

    }
}
