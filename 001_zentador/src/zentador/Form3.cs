/*
 * Sets up the report window when it loads. The load handler passes the folder tree's native handle
 * to SystemImageList, fills the tree's root nodes and reads the left print margin from settings.
 * It then sets the captions from the zentador.Lang resources and picks one of five hard-coded
 * layouts by WinZhi.Languae_selected. Each layout moves and resizes the report header fields, the
 * layout options, the file-picking columns and the buttons so captions of that language fit. The
 * print-state fields declared here keep their default values through this load handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace zentador
{
    public partial class Form3 : Form
    {
        // The captions of the report window, read by key in Form3_Load.
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("zentador.Lang", typeof(Form3).Assembly);
        // The report's left margin, from Fiber.Properties.Settings.Default.leftMargins.
        private int leftMargins;
        // Set while the window's own preview is drawn: the preview shows one page.
        private bool yulan_1;
        // The trace being printed and its event rows.
        private Fiber.SorData sorData = new Fiber.SorData();
        private DataTable table1 = new DataTable();
        // Print state, kept across PrintPage calls: files and traces a page, pages, and the next
        // file and fiber number.
        private int file_need_print_num, one_page_print_num, page_need_print_num, page_printed_num, file_printed_num, guangxianxinhao;
        // The parts of a trace's report: header, trace picture, measurement conditions, events.
        private bool part_1, part_2, part_3, part_4;

        public Form3()
        {
            // Creates the designer controls; Form3_Load reads and moves them, so they exist only
            // after this call.
            InitializeComponent();
        }

        #region //////////report//////////
        #region load_form3
        private void Form3_Load(object sender, EventArgs e)
        {
            // Reading treeView1.Handle creates the tree view's native window if it has none yet,
            // so SetTVImageList always receives a live handle before LoadRootNodes adds nodes.
            SystemImageList.SetTVImageList(treeView1.Handle);
            LoadRootNodes();
            // int.Parse throws on a setting that is not a whole number, and the handler stops
            // there, before any caption or layout is set. A value such as "20" is kept in
            // leftMargins for the report code.
            leftMargins = int.Parse(Fiber.Properties.Settings.Default.leftMargins);

            //加载本地化文本
            groupBox1.Text = LocRM.GetString("reportTitle");
            // Each caption is looked up by its English key; GetString returns null for a key the
            // resources lack, and a null Text shows as an empty caption.
            label11.Text = LocRM.GetString("Fiber ID");
            label10.Text = LocRM.GetString("Fiber Type");
            label8.Text = LocRM.GetString("Cable ID");
            label7.Text = LocRM.GetString("Cable Type");
            label4.Text = LocRM.GetString("Operator");
            label3.Text = LocRM.GetString("Date");
            label2.Text = LocRM.GetString("Location");
            label1.Text = LocRM.GetString("Project Name");
            groupBox2.Text = LocRM.GetString("Layout");
            checkBox1.Text = LocRM.GetString("Trace");
            checkBox2.Text = LocRM.GetString("Event List");
            checkBox3.Text = LocRM.GetString("Measurement Condition");
            groupBox22.Text = LocRM.GetString("Number Of Report In Each Page");
            groupBox23.Text = LocRM.GetString("Print Option");
            label15.Text = LocRM.GetString("Folder");
            label16.Text = LocRM.GetString("Files");
            label17.Text = LocRM.GetString("Selected Files");
            // The four transfer buttons keep arrow symbols in every language, so they need no
            // resource lookup.
            button1.Text = ">";
            button2.Text = "<";
            button11.Text = ">>";
            button3.Text = "<<";
            // The key "print" serves button5 here and two menu items below, so changing that
            // resource entry changes all three captions.
            button5.Text = LocRM.GetString("print");
            button4.Text = "Excel";
            打印设置ToolStripMenuItem.Text = LocRM.GetString("print");
            打印ToolStripMenuItem.Text = LocRM.GetString("Print Setup");
            打印预览ToolStripMenuItem.Text = LocRM.GetString("Preview");
            打印ToolStripMenuItem1.Text = LocRM.GetString("print");
            页边距设置ToolStripMenuItem.Text = LocRM.GetString("Left margin setting");
            // Sets the window title last, after every child caption; the layout branches below
            // only move and resize these controls.
            this.Text = LocRM.GetString("report");
            
            //判断语言是否为英语
            if (WinZhi.Languae_selected == 1)
            {
                // English layout, chosen when Languae_selected is 1. A value outside 0 to 4
                // matches no branch and leaves the designer's positions as they are. The four
                // count buttons are 33 wide and sit 35 apart: 6, 41, 76, 111.
                radioButton1.Location = new Point(6, 16);
                radioButton1.Size = new Size(33, 21);
                radioButton2.Location = new Point(41, 16);
                radioButton2.Size = new Size(33, 21);
                radioButton3.Location = new Point(76, 16);
                radioButton3.Size = new Size(33, 21);
                radioButton4.Location = new Point(111, 16);
                radioButton4.Size = new Size(33, 21);

                // groupBox1, the report header box, takes the same place and size in all five
                // branches. Only the fields inside it change from one language to the next.
                groupBox1.Location = new Point(791, 28);
                groupBox1.Size = new Size(559, 134);

                // The date picker runs from 440 to 548, close to the header box's inner right
                // edge, just after label3 ends at 437.
                dateTimePicker1.Location = new Point(440, 18);
                dateTimePicker1.Size = new Size(108, 23);

                // The bottom header row at y 102 runs left to right: label7 and textBox5 (7–119),
                // label8 and textBox6 (125–250), label10 and textBox8 (256–415), label11 and
                // textBox9 (421–547). Each label ends a few pixels before its box, for example
                // label8 ends at 181 and textBox6 starts at 185.
                textBox9.Location = new Point(480, 102);
                textBox9.Size = new Size(67, 23);
                textBox8.Location = new Point(315, 102);
                textBox8.Size = new Size(100, 23);
                label11.Location = new Point(421, 105);
                label11.Size = new Size(56, 17);
                label10.Location = new Point(256, 105);
                label10.Size = new Size(56, 17);

                // textBox6 is 65 wide, enough for the cable ID between label8 and label10.
                textBox6.Location = new Point(185, 102);
                textBox6.Size = new Size(65, 23);
                label8.Location = new Point(125, 105);
                label8.Size = new Size(56, 17);

                label7.Location = new Point(7, 105);
                label7.Size = new Size(56, 17);
                textBox5.Location = new Point(65, 102);
                textBox5.Size = new Size(54, 23);
                // textBox4 and textBox2 start at 65 and are 482 wide, so they end at 547, the same
                // right edge as textBox9 in the row below.
                textBox4.Location = new Point(65, 72);
                textBox4.Size = new Size(482, 23);
                textBox2.Location = new Point(65, 42);
                textBox2.Size = new Size(482, 23);
                // textBox1 ends at 403, two pixels before label3 (the date caption) at 405.
                textBox1.Location = new Point(65, 15);
                textBox1.Size = new Size(338, 23);

                // Short English captions let the labels in this column be 44 to 56 wide, so the
                // text boxes can start as far left as 65.
                label4.Location = new Point(15, 75);
                label4.Size = new Size(44, 17);
                label3.Location = new Point(405, 21);
                label3.Size = new Size(32, 17);
                label2.Location = new Point(6, 47);
                label2.Size = new Size(56, 17);
                label1.Location = new Point(6, 19);
                label1.Size = new Size(56, 17);

                // groupBox2 holds the page preview and stays in the same place in every branch.
                // Its top at 168 leaves a 6-pixel gap below groupBox1, which ends at 162.
                groupBox2.Location = new Point(791, 168);
                groupBox2.Size = new Size(559, 573);

                // The preview control spans 10 to 548 inside the 559-wide group box, which keeps a
                // margin on both sides.
                printPreviewControl1.Location = new Point(10, 26);
                printPreviewControl1.Size = new Size(538, 545);

                // On screen the order is checkBox1 (trace) at 6, checkBox3 (measurement condition)
                // at 63, then checkBox2 (event list) at 144. This is not their numeric order.
                checkBox1.Location = new Point(6, 17);
                checkBox1.Size = new Size(51, 21);
                checkBox2.Location = new Point(144, 17);
                checkBox2.Size = new Size(75, 21);
                checkBox3.Location = new Point(63, 17);
                checkBox3.Size = new Size(75, 21);

                // groupBox22 holds the four count buttons and ends at 153. groupBox23 starts at
                // 159 and ends at 575.
                groupBox22.Location = new Point(6, 3);
                groupBox22.Size = new Size(147, 39);

                groupBox23.Location = new Point(159, 3);
                groupBox23.Size = new Size(416, 39);
                //打印预览对话框
                printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
                // The preview dialog's first client size is 400 by 300, the same in every branch.
                printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
                printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);

                // The file-picking table starts at 128, below textBox3 (101 to 122). Its bottom at
                // 738 stays inside the 742-high client area set at the end of this branch.
                tableLayoutPanel1.Location = new Point(6, 128);
                tableLayoutPanel1.Size = new Size(779, 610);

                // Each column caption shares its x and width with the list below it: label15 with
                // treeView1, label16 with listView1, label17 with listView2.
                label15.Location = new Point(3, 0);
                label15.Size = new Size(410, 17);
                label16.Location = new Point(419, 0);
                label16.Size = new Size(143, 17);
                label17.Location = new Point(631, 0);
                label17.Size = new Size(145, 17);

                // There are three columns: folder tree (3–413), file list (419–562) and
                // selected-file list (631–776). The gap from 568 to 625 holds tableLayoutPanel2
                // with the transfer buttons.
                treeView1.Location = new Point(3, 20);
                treeView1.Size = new Size(410, 594);
                listView1.Location = new Point(419, 20);
                listView1.Size = new Size(143, 594);
                listView2.Location = new Point(631, 20);
                listView2.Size = new Size(145, 594);

                // The two split containers below the lists are only 2 and 3 pixels high. They line
                // up with the list above each one.
                splitContainer1.Location = new Point(419, 620);
                splitContainer1.Size = new Size(143, 2);
                splitContainer3.Location = new Point(631, 628);
                splitContainer3.Size = new Size(145, 3);

                tableLayoutPanel2.Location = new Point(568, 20);
                tableLayoutPanel2.Size = new Size(57, 594);
                // button1 (">") and button2 ("<") are stacked 36 apart: 225 + 30 high + a 6-pixel
                // gap = 261.
                button1.Location = new Point(3, 225);
                button1.Size = new Size(51, 30);
                button2.Location = new Point(3, 261);
                button2.Size = new Size(51, 30);

                // Dock Fill makes splitContainer2 fill its parent cell, so the parent's layout
                // takes over its Location and Size. Only this branch and the German one set the
                // dock and move button3 into Panel2.
                splitContainer2.Dock = DockStyle.Fill;
                splitContainer2.Location = new Point(3, 299);
                splitContainer2.Panel2.Controls.Add(button3);
                splitContainer2.Size = new Size(51, 292);

                // button11 ("&gt;&gt;") and button3 ("&lt;&lt;") each sit at 0,0 of their own
                // split-container panel, so they stack through the splitter and not by
                // coordinates.
                button11.Location = new Point(0, 0);
                button11.Size = new Size(51, 27);
                button3.Location = new Point(0, 0);
                button3.Size = new Size(51, 23);

                // panel1 holds the action buttons: button5 (print) at 622 and button4 (Excel) at
                // 698. That is 622 + 70 wide + a 6-pixel gap, and button4 ends at 768, inside the
                // 776-wide panel.
                panel1.Location = new Point(6, 46);
                panel1.Size = new Size(776, 49);
                button4.Location = new Point(698, 11);
                button4.Size = new Size(70, 30);
                button5.Location = new Point(622, 11);
                button5.Size = new Size(70, 30);
                // textBox3 is 776 wide, filling the space between panel1's bottom at 95 and the
                // file table at 128.
                textBox3.Location = new Point(6, 101);
                textBox3.Size = new Size(776, 21);

                // MaximumSize limits the whole window, borders and title bar included, so it is
                // set 16 by 38 larger than the 1362 by 742 client area.
                ClientSize = new System.Drawing.Size(1362, 742);
                this.MaximumSize = new System.Drawing.Size(1378, 780);
            }
                //判断语言是否为简体中文
            else if (WinZhi.Languae_selected == 0)
            {
                // Simplified Chinese layout, chosen when Languae_selected is 0. The count buttons
                // keep their 33 width but are spread 48 to 53 apart, at 6, 54, 107 and 157, to
                // fill the wider groupBox22 set below.
                radioButton1.Location = new Point(6, 16);
                radioButton1.Size = new Size(33, 21);
                radioButton2.Location = new Point(54, 16);
                radioButton2.Size = new Size(33, 21);
                radioButton3.Location = new Point(107, 16);
                radioButton3.Size = new Size(33, 21);
                radioButton4.Location = new Point(157, 16);
                radioButton4.Size = new Size(33, 21);
                //GroupBox1
                groupBox1.Location = new Point(791, 28);
                groupBox1.Size = new Size(559, 134);
                //TextBox6
                textBox6.Location = new Point(221, 100);
                textBox6.Size = new Size(48, 23);
                //label8
                label8.Location = new Point(157, 103);
                label8.Size = new Size(58, 17);
                //dateTimePicker1
                dateTimePicker1.Location = new Point(431, 15);
                dateTimePicker1.Size = new Size(108, 23);
                //textBox9
                textBox9.Location = new Point(490, 101);
                textBox9.Size = new Size(48, 23);

                //textBox8
                textBox8.Location = new Point(350, 100);
                textBox8.Size = new Size(72, 23);

                //label11
                label11.Location = new Point(428, 104);
                label11.Size = new Size(54, 17);
                //label10
                label10.Location = new Point(275, 104);
                label10.Size = new Size(69, 17);
                //label7
                label7.Location = new Point(6, 103);
                label7.Size = new Size(73, 17);
                //textBox5
                textBox5.Location = new Point(97, 98);
                textBox5.Size = new Size(54, 23);
                //textBox4
                textBox4.Location = new Point(97, 72);
                // textBox4 and textBox2 start at 97 and are 441 wide, so they end at 538, lining
                // up with textBox9's right edge in this branch.
                textBox4.Size = new Size(441, 23);
                //textBox2
                textBox2.Location = new Point(97, 44);
                textBox2.Size = new Size(441, 23);
                //textBox1
                textBox1.Location = new Point(97, 15);
                textBox1.Size = new Size(294, 23);
                //label4
                label4.Location = new Point(6, 75);
                label4.Size = new Size(62, 17);
                //label3
                label3.Location = new Point(397, 19);
                label3.Size = new Size(35, 17);
                //label2
                label2.Location = new Point(7, 47);
                label2.Size = new Size(57, 17);
                //label1
                label1.Location = new Point(7, 18);
                // label1 is 87 wide, the widest label in the header's first column, so the text
                // boxes in that column start at 97.
                label1.Size = new Size(87, 17);
                //groupBox2
                groupBox2.Location = new Point(791, 168);
                groupBox2.Size = new Size(559, 573);
                //printPreviewControl1
                printPreviewControl1.Location = new Point(10, 26);
                printPreviewControl1.Size = new Size(538, 545);

                //checkBox1
                checkBox1.Location = new Point(3, 16);
                checkBox1.Size = new Size(59, 21);
                //checkBox2
                checkBox2.Location = new Point(241, 17);
                checkBox2.Size = new Size(81, 21);
                //checkBox3
                checkBox3.Location = new Point(68, 16);
                // checkBox3 is 167 wide for the measurement-condition caption, which pushes
                // checkBox2 right to 241.
                checkBox3.Size = new Size(167, 21);

                //groupBox22
                groupBox22.Location = new Point(6, 3);
                // groupBox22 widens to 213 to fit the spread count buttons, and groupBox23 moves
                // right to 222 and narrows to 380.
                groupBox22.Size = new Size(213, 39);
                //groupBox23
                groupBox23.Location = new Point(222, 3);
                groupBox23.Size = new Size(380, 39);

                //printPreviewDialog1
                printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
                printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
                printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
                tableLayoutPanel1.Location = new Point(6, 128);
                tableLayoutPanel1.Size = new Size(779, 610);
                label15.Location = new Point(3, 0);
                label15.Size = new Size(403, 17);
                label16.Location = new Point(412, 0);
                label16.Size = new Size(147, 17);
                label17.Location = new Point(627, 0);
                label17.Size = new Size(149, 17);
                treeView1.Location = new Point(3, 20);
                treeView1.Size = new Size(403, 594);
                listView1.Location = new Point(412, 20);
                listView1.Size = new Size(147, 594);
                listView2.Location = new Point(627, 20);
                listView2.Size = new Size(149, 594);
                splitContainer1.Location = new Point(412, 620);
                splitContainer1.Size = new Size(147, 2);
                splitContainer3.Location = new Point(627, 628);
                splitContainer3.Size = new Size(149, 3);
                // Only this branch and the Portuguese one set splitContainer3's splitter to 69.
                splitContainer3.SplitterDistance = 69;
                // The middle column moves to 565 and narrows to 56. Its buttons shrink to 50 wide,
                // which leaves the three list columns 403, 147 and 149 wide.
                tableLayoutPanel2.Location = new Point(565, 20);
                tableLayoutPanel2.Size = new Size(56, 594);
                button1.Location = new Point(3, 225);
                button1.Size = new Size(50, 30);
                button2.Location = new Point(3, 261);
                button2.Size = new Size(50, 30);

                splitContainer2.Location = new Point(3, 299);
                splitContainer2.Size = new Size(50, 292);

                button11.Location = new Point(0, 0);
                button11.Size = new Size(50, 27);
                button3.Location = new Point(0, 0);
                button3.Size = new Size(50, 25);

                // panel1 is set twice in this branch; the later settings below, (6,46) and 776 by
                // 49, are the ones that apply.
                panel1.Location = new Point(6, 22);
                panel1.Size = new Size(800, 49);
                button5.Location = new Point(622, 12);
                button5.Size = new Size(70, 30);
                textBox3.Location = new Point(6, 101);
                textBox3.Size = new Size(776, 21);
                // Also gives textBox3 tab index 35, which no other branch except the Portuguese
                // one sets.
                textBox3.TabIndex = 35;
                panel1.Location = new Point(6, 46);
                panel1.Size = new Size(776, 49);

                button4.Location = new Point(698, 11);
                button4.Size = new Size(70, 30);
                ClientSize = new System.Drawing.Size(1362, 742);
                this.MaximumSize = new System.Drawing.Size(1378, 780);
            }
                //判断语言是否为日语
            else if (WinZhi.Languae_selected == 2)
            {
                // Japanese layout, chosen when Languae_selected is 2. The count buttons and most
                // columns use the English coordinates.
                radioButton1.Location = new Point(6, 16);
                radioButton1.Size = new Size(33, 21);
                radioButton2.Location = new Point(41, 16);
                radioButton2.Size = new Size(33, 21);
                radioButton3.Location = new Point(76, 16);
                radioButton3.Size = new Size(33, 21);
                radioButton4.Location = new Point(111, 16);
                radioButton4.Size = new Size(33, 21);
                groupBox1.Location = new Point(791, 28);
                groupBox1.Size = new Size(559, 134);

                dateTimePicker1.Location = new Point(440, 18);
                dateTimePicker1.Size = new Size(108, 23);

                textBox9.Location = new Point(480, 102);
                textBox9.Size = new Size(67, 23);
                // textBox8 narrows to 56 at 355, leaving room for label11 at 421 and textBox9,
                // which still ends at 547.
                textBox8.Location = new Point(355, 102);
                textBox8.Size = new Size(56, 23);
                label11.Location = new Point(421, 105);
                label11.Size = new Size(56, 17);
                label10.Location = new Point(266, 105);
                label10.Size = new Size(56, 17);

                textBox6.Location = new Point(200, 102);
                textBox6.Size = new Size(60, 23);
                label8.Location = new Point(171, 105);
                label8.Size = new Size(56, 17);

                label7.Location = new Point(7, 105);
                label7.Size = new Size(56, 17);
                textBox5.Location = new Point(117, 102);
                textBox5.Size = new Size(54, 23);
                // textBox4 and textBox2 start at 117 and are 430 wide, so they end at 547, the
                // same edge as textBox9.
                textBox4.Location = new Point(117, 72);
                textBox4.Size = new Size(430, 23);
                textBox2.Location = new Point(117, 42);
                textBox2.Size = new Size(430, 23);
                textBox1.Location = new Point(117, 15);
                textBox1.Size = new Size(286, 23);

                label4.Location = new Point(15, 75);
                label4.Size = new Size(44, 17);
                label3.Location = new Point(405, 21);
                label3.Size = new Size(32, 17);
                label2.Location = new Point(6, 47);
                label2.Size = new Size(56, 17);
                label1.Location = new Point(6, 19);
                label1.Size = new Size(56, 17);

                groupBox2.Location = new Point(791, 168);
                groupBox2.Size = new Size(559, 573);

                printPreviewControl1.Location = new Point(10, 26);
                printPreviewControl1.Size = new Size(538, 545);

                checkBox1.Location = new Point(6, 17);
                checkBox1.Size = new Size(51, 21);
                // checkBox3 widens to 110 at 98, so checkBox2 moves right to 240 and groupBox22
                // grows to 180.
                checkBox2.Location = new Point(240, 17);
                checkBox2.Size = new Size(81, 21);
                checkBox3.Location = new Point(98, 16);
                checkBox3.Size = new Size(110, 21);

                groupBox22.Location = new Point(6, 3);
                groupBox22.Size = new Size(180, 39);

                // groupBox23 starts at 189, three pixels after groupBox22 ends at 186, and keeps
                // the 416 width.
                groupBox23.Location = new Point(189, 3);
                groupBox23.Size = new Size(416, 39);
                //打印预览对话框
                printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
                printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
                printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);

                tableLayoutPanel1.Location = new Point(6, 128);
                tableLayoutPanel1.Size = new Size(779, 610);

                label15.Location = new Point(3, 0);
                label15.Size = new Size(410, 17);
                label16.Location = new Point(419, 0);
                label16.Size = new Size(143, 17);
                label17.Location = new Point(631, 0);
                label17.Size = new Size(145, 17);

                treeView1.Location = new Point(3, 20);
                treeView1.Size = new Size(410, 594);
                listView1.Location = new Point(419, 20);
                listView1.Size = new Size(143, 594);
                listView2.Location = new Point(631, 20);
                listView2.Size = new Size(145, 594);

                splitContainer1.Location = new Point(419, 620);
                splitContainer1.Size = new Size(143, 2);
                splitContainer3.Location = new Point(631, 628);
                splitContainer3.Size = new Size(145, 3);

                tableLayoutPanel2.Location = new Point(568, 20);
                tableLayoutPanel2.Size = new Size(57, 594);
                button1.Location = new Point(3, 225);
                button1.Size = new Size(51, 30);
                button2.Location = new Point(3, 261);
                button2.Size = new Size(51, 30);

                // This branch does not set a dock or a parent for splitContainer2 and button3, so
                // they keep the designer's settings.
                splitContainer2.Location = new Point(3, 299);
                splitContainer2.Size = new Size(51, 292);

                button11.Location = new Point(0, 0);
                button11.Size = new Size(51, 27);
                button3.Location = new Point(0, 0);
                button3.Size = new Size(51, 23);
                panel1.Location = new Point(6, 46);
                panel1.Size = new Size(776, 49);
                button4.Location = new Point(698, 11);
                button4.Size = new Size(70, 30);
                button5.Location = new Point(622, 12);
                button5.Size = new Size(70, 30);
                textBox3.Location = new Point(6, 101);
                textBox3.Size = new Size(776, 21);

                ClientSize = new System.Drawing.Size(1362, 742);
                this.MaximumSize = new System.Drawing.Size(1378, 780);
            }
            //判断语言是否为德语
            else if (WinZhi.Languae_selected == 3)
            {
                // German layout, chosen when Languae_selected is 3. Every coordinate, the docking
                // of splitContainer2 and the move of button3 match the English branch.
                radioButton1.Location = new Point(6, 16);
                radioButton1.Size = new Size(33, 21);
                radioButton2.Location = new Point(41, 16);
                radioButton2.Size = new Size(33, 21);
                radioButton3.Location = new Point(76, 16);
                radioButton3.Size = new Size(33, 21);
                radioButton4.Location = new Point(111, 16);
                radioButton4.Size = new Size(33, 21);
                groupBox1.Location = new Point(791, 28);
                groupBox1.Size = new Size(559, 134);

                dateTimePicker1.Location = new Point(440, 18);
                dateTimePicker1.Size = new Size(108, 23);


                textBox9.Location = new Point(480, 102);
                textBox9.Size = new Size(67, 23);
                textBox8.Location = new Point(315, 102);
                textBox8.Size = new Size(100, 23);
                label11.Location = new Point(421, 105);
                label11.Size = new Size(56, 17);
                label10.Location = new Point(256, 105);
                label10.Size = new Size(56, 17);

                textBox6.Location = new Point(185, 102);
                textBox6.Size = new Size(65, 23);
                label8.Location = new Point(125, 105);
                label8.Size = new Size(56, 17);

                label7.Location = new Point(7, 105);
                label7.Size = new Size(56, 17);
                textBox5.Location = new Point(65, 102);
                textBox5.Size = new Size(54, 23);
                textBox4.Location = new Point(65, 72);
                textBox4.Size = new Size(482, 23);
                textBox2.Location = new Point(65, 42);
                textBox2.Size = new Size(482, 23);
                textBox1.Location = new Point(65, 15);
                textBox1.Size = new Size(338, 23);

                label4.Location = new Point(15, 75);
                label4.Size = new Size(44, 17);
                label3.Location = new Point(405, 21);
                label3.Size = new Size(32, 17);
                label2.Location = new Point(6, 47);
                label2.Size = new Size(56, 17);
                label1.Location = new Point(6, 19);
                label1.Size = new Size(56, 17);

                groupBox2.Location = new Point(791, 168);
                groupBox2.Size = new Size(559, 573);

                printPreviewControl1.Location = new Point(10, 26);
                printPreviewControl1.Size = new Size(538, 545);
                checkBox1.Location = new Point(6, 17);
                checkBox1.Size = new Size(51, 21);
                checkBox2.Location = new Point(144, 17);
                checkBox2.Size = new Size(75, 21);
                checkBox3.Location = new Point(63, 17);
                checkBox3.Size = new Size(75, 21);

                groupBox22.Location = new Point(6, 3);
                groupBox22.Size = new Size(147, 39);

                groupBox23.Location = new Point(159, 3);
                groupBox23.Size = new Size(416, 39);
                //打印预览对话框
                printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
                printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
                printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);

                tableLayoutPanel1.Location = new Point(6, 128);
                tableLayoutPanel1.Size = new Size(779, 610);

                label15.Location = new Point(3, 0);
                label15.Size = new Size(410, 17);
                label16.Location = new Point(419, 0);
                label16.Size = new Size(143, 17);
                label17.Location = new Point(631, 0);
                label17.Size = new Size(145, 17);

                treeView1.Location = new Point(3, 20);
                treeView1.Size = new Size(410, 594);
                listView1.Location = new Point(419, 20);
                listView1.Size = new Size(143, 594);
                listView2.Location = new Point(631, 20);
                listView2.Size = new Size(145, 594);

                splitContainer1.Location = new Point(419, 620);
                splitContainer1.Size = new Size(143, 2);
                splitContainer3.Location = new Point(631, 628);
                splitContainer3.Size = new Size(145, 3);

                tableLayoutPanel2.Location = new Point(568, 20);
                tableLayoutPanel2.Size = new Size(57, 594);
                button1.Location = new Point(3, 225);
                button1.Size = new Size(51, 30);
                button2.Location = new Point(3, 261);
                button2.Size = new Size(51, 30);

                splitContainer2.Dock = DockStyle.Fill;
                splitContainer2.Location = new Point(3, 299);
                splitContainer2.Panel2.Controls.Add(button3);
                splitContainer2.Size = new Size(51, 292);

                button11.Location = new Point(0, 0);
                button11.Size = new Size(51, 27);
                button3.Location = new Point(0, 0);
                button3.Size = new Size(51, 23);

                panel1.Location = new Point(6, 46);
                panel1.Size = new Size(776, 49);
                button4.Location = new Point(698, 11);
                button4.Size = new Size(70, 30);
                button5.Location = new Point(622, 11);
                button5.Size = new Size(70, 30);
                textBox3.Location = new Point(6, 101);
                textBox3.Size = new Size(776, 21);

                ClientSize = new System.Drawing.Size(1362, 742);
                this.MaximumSize = new System.Drawing.Size(1378, 780);
            } //判断语言是否为葡萄牙语
            else if (WinZhi.Languae_selected == 4)
            {
                // Portuguese layout, chosen when Languae_selected is 4. It starts from the Chinese
                // coordinates but puts the header fields into a different grid.
                radioButton1.Location = new Point(6, 16);
                radioButton1.Size = new Size(33, 21);
                radioButton2.Location = new Point(54, 16);
                radioButton2.Size = new Size(33, 21);
                radioButton3.Location = new Point(107, 16);
                radioButton3.Size = new Size(33, 21);
                radioButton4.Location = new Point(157, 16);
                radioButton4.Size = new Size(33, 21);
                groupBox1.Location = new Point(791, 28);
                groupBox1.Size = new Size(559, 134);
                dateTimePicker1.Location = new Point(431, 15);
                dateTimePicker1.Size = new Size(108, 23);
                // The cable ID pair moves right: label8 at 215 and textBox6 at 295 (80 wide), on
                // the same row as label7 and textBox5.
                textBox6.Location = new Point(295, 100);
                textBox6.Size = new Size(80, 23);

                label8.Location = new Point(215, 103);
                label8.Size = new Size(73, 17);
                label7.Location = new Point(6, 103);
                label7.Size = new Size(73, 17);
                textBox5.Location = new Point(117, 98);
                textBox5.Size = new Size(80, 23);
                // The fiber type and fiber ID pairs (label10/textBox8 and label11/textBox9) move
                // up to y 72. They share the operator row with label4 and textBox4, so the bottom
                // row keeps only the cable fields.
                textBox9.Location = new Point(457, 72);
                textBox9.Size = new Size(80, 23);
                textBox8.Location = new Point(295, 72);
                textBox8.Size = new Size(80, 23);
                label11.Location = new Point(385, 75);
                label11.Size = new Size(54, 17);
                label10.Location = new Point(215, 75);
                label10.Size = new Size(69, 17);
                // textBox4 narrows to 80 (117–197) to make room for the fiber pairs that now
                // follow it on the same row.
                textBox4.Location = new Point(117, 72);
                textBox4.Size = new Size(80, 23);
                textBox2.Location = new Point(117, 44);
                textBox2.Size = new Size(421, 23);
                // textBox1 shrinks to 224 wide, ending at 341, before the date caption at 397.
                textBox1.Location = new Point(117, 15);
                textBox1.Size = new Size(224, 23);

                label4.Location = new Point(6, 75);
                label4.Size = new Size(62, 17);
                label3.Location = new Point(397, 19);
                label3.Size = new Size(35, 17);
                label2.Location = new Point(7, 47);
                label2.Size = new Size(57, 17);
                label1.Location = new Point(7, 18);
                label1.Size = new Size(87, 17);

                groupBox2.Location = new Point(791, 168);
                groupBox2.Size = new Size(559, 573);

                printPreviewControl1.Location = new Point(10, 26);
                printPreviewControl1.Size = new Size(538, 545);

                checkBox1.Location = new Point(3, 16);
                checkBox1.Size = new Size(59, 21);
                checkBox2.Location = new Point(241, 17);
                checkBox2.Size = new Size(81, 21);
                checkBox3.Location = new Point(68, 16);
                checkBox3.Size = new Size(167, 21);

                groupBox22.Location = new Point(6, 3);
                groupBox22.Size = new Size(213, 39);

                groupBox23.Location = new Point(222, 3);
                groupBox23.Size = new Size(380, 39);
                //打印预览对话框
                printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
                printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
                printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);

                tableLayoutPanel1.Location = new Point(6, 128);
                tableLayoutPanel1.Size = new Size(779, 610);

                label15.Location = new Point(3, 0);
                label15.Size = new Size(403, 17);
                label16.Location = new Point(412, 0);
                label16.Size = new Size(147, 17);
                label17.Location = new Point(627, 0);
                label17.Size = new Size(149, 17);

                treeView1.Location = new Point(3, 20);
                treeView1.Size = new Size(403, 594);
                listView1.Location = new Point(412, 20);
                listView1.Size = new Size(147, 594);
                listView2.Location = new Point(627, 20);
                listView2.Size = new Size(149, 594);

                splitContainer1.Location = new Point(412, 620);
                splitContainer1.Size = new Size(147, 2);
                splitContainer3.Location = new Point(627, 628);
                splitContainer3.Size = new Size(149, 3);
                splitContainer3.SplitterDistance = 69;

                tableLayoutPanel2.Location = new Point(565, 20);
                tableLayoutPanel2.Size = new Size(56, 594);
                button1.Location = new Point(3, 225);
                button1.Size = new Size(50, 30);
                button2.Location = new Point(3, 261);
                button2.Size = new Size(50, 30);

                splitContainer2.Location = new Point(3, 299);
                splitContainer2.Size = new Size(50, 292);

                button11.Location = new Point(0, 0);
                button11.Size = new Size(50, 27);
                button3.Location = new Point(0, 0);
                button3.Size = new Size(50, 25);

                // As in the Chinese branch, panel1 is placed twice; the values below, (6,46) and
                // 776 by 49, are the ones that apply.
                panel1.Location = new Point(6, 22);
                panel1.Size = new Size(800, 49);
                button5.Location = new Point(622, 12);
                button5.Size = new Size(70, 30);
                textBox3.Location = new Point(6, 101);
                textBox3.Size = new Size(776, 21);
                textBox3.TabIndex = 35;
                panel1.Location = new Point(6, 46);
                panel1.Size = new Size(776, 49);
                button4.Location = new Point(698, 11);
                button4.Size = new Size(70, 30);

                // Every branch ends with the same client and maximum sizes, so only the controls'
                // positions differ between languages.
                ClientSize = new System.Drawing.Size(1362, 742);
                this.MaximumSize = new System.Drawing.Size(1378, 780);
            }
        }
        #endregion
        #endregion
    }
} 
