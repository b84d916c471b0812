/*
 * Browses folders in a shell-item tree, lists the .SOR files of the selected folder in listView1,
 * and collects chosen files into listView2 once SorDeliver.ReadSor has taken each one. listView2
 * then feeds a report that can be previewed, printed or saved as an .xls workbook. Each listView2
 * item keeps the file's full path in its ToolTipText, and openfile reads that path into the shared
 * sorData. Because sorData is refilled for every file, the export copies each trace out before
 * loading the next. Actions that change the report set yulan_1 and invalidate printPreviewControl1
 * so the pages are drawn again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging; 
using System.Drawing.Drawing2D;
using System.Drawing.Printing; //打印机
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SorInternal;
using System.Collections; //comparer
using System.Collections.Generic;
using System.Data; //Table
using System.Text;  //Encoding
using System.Linq;
using analysis;

namespace zentador
{
    public partial class Form3 : Form
    {
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The preview is refreshed only when there is something to lay out; with an empty
            // listView2 the layout choice just waits for the next refresh.
            if (this.listView2.Items.Count != 0)
            {
                this.yulan_1=true;
                this.printPreviewControl1.Document = this.printDocument1;
                this.printPreviewControl1.Show();
                // InvalidatePreview makes the control generate its pages again through
                // printDocument1, so the new layout shows at once.
                this.printPreviewControl1.InvalidatePreview();
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.listView2.Items.Count != 0)
            {
                // Same refresh as radioButton1_CheckedChanged; the print and export read which
                // layout radio button is checked.
                this.yulan_1 = true;
                this.printPreviewControl1.Document = this.printDocument1;
                this.printPreviewControl1.Show();
                this.printPreviewControl1.InvalidatePreview();
            }
        }

        // 初始化根目录
        private void LoadRootNodes()
        {
            // The root node's Name holds the item's path, because ListViewShow_TreeNode lists
            // files from NodeDir.Name.
            ShellItem SHITem = new ShellItem();
            TreeNode RootNode = new TreeNode();
            RootNode.Text = SHITem.DisplayName;
            RootNode.ImageIndex = SHITem.IconIndex;
            RootNode.SelectedImageIndex = SHITem.IconIndex;
            RootNode.Tag = SHITem;
            RootNode.Name = SHITem.Path;
            ArrayList SubItemList = SHITem.GetSubFolders();
            foreach (ShellItem SubItem in SubItemList)
            {
                TreeNode Shell = new TreeNode();
                Shell.Text = SubItem.DisplayName;
                Shell.ImageIndex = SubItem.IconIndex;
                Shell.SelectedImageIndex = SubItem.IconIndex;
                Shell.Tag = SubItem;
                Shell.Name = SubItem.Path;
                // A ".." child is only a placeholder so the tree shows an expander on folders with
                // subfolders; treeview_showfolder clears it and adds the real subfolders when the
                // node is selected.
                if (SubItem.IsFolder && SubItem.HasSubFolder) Shell.Nodes.Add("..");
                RootNode.Nodes.Add(Shell);
            }
            // The tree is cleared first, so calling this again leaves one root rather than two.
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add(RootNode);
        }

        // 显示骤然选定树节点相对应的文件夹列表
        private void ListViewShow_TreeNode(TreeNode NodeDir)
        {
            //清除ListView所有项 
            listView1.Clear();
            // Any exception, such as a node whose Name is not a directory or a folder that cannot
            // be read, ends the listing silently, leaving listView1 empty or partly filled.
            try
            {
                //获取选中节点的目录名
                textBox3.Text = NodeDir.Name;
                //获取节点下的所有文件名
                string[] FileName = Directory.GetFiles(NodeDir.Name);
                foreach (string i in FileName)
                {
                    string FileShow;
                    string FileEx = Path.GetExtension(i).ToUpper();
                    // The test is case-insensitive because the extension is upper-cased first:
                    // "a.sor" and "A.Sor" both match.
                    if (FileEx == ".SOR" )
                    {
                        FileShow = Path.GetFileName(i);
                        ListViewItem ListItem = new ListViewItem(FileShow);
                        // The full path in the tooltip is what later passes to listView2 and on to
                        // openfile; the visible text is only the file name.
                        ListItem.ToolTipText = Path.GetFullPath(i);
                        listView1.ShowItemToolTips = true;
                        listView1.Items.Add(ListItem);
                                              
                    }
                }
            }
            catch {}
        }
        
        //显示节点为搜索到的文件信息
        private void ListViewShow_DirFileName(string DirFileName)
        {
            //清除ListView所有项 
            listView1.Clear();
            // Subdirectories are listed before files, both as full paths and without tooltips; any
            // exception ends the listing silently.
            try
            {
                //获取指定目录中的子目录
                string[] subDirName = Directory.GetDirectories(DirFileName);
                foreach (string i in subDirName)
                {
                    ListViewItem ListItem = new ListViewItem(i);
                    listView1.Items.Add(ListItem);
                }
                //获取指定目录中的文件列表
                string[] FileName = Directory.GetFiles(DirFileName);
                foreach (string i in FileName)
                {
                    ListViewItem ListItem = new ListViewItem(i);
                    listView1.Items.Add(ListItem);
                }
            }
            catch { }
        }
        //显示节点选中节点下的子节点 
        private void TreeViewShow(TreeNode NodeDir)
        {
            // Children are only added to a node that has none, so a node that is filled once is
            // not read again.
            try
            {
                //如果子节点为空则增加子节点 
                if (NodeDir.Nodes.Count == 0)
                {
                  
                //如果节点为根节点则获取电脑磁盘为子节点
                    if (NodeDir.Parent == null)
                    {
                        //获取电脑机械盘信息列表
                        string[] Drives = Directory.GetLogicalDrives();
                        foreach (string i in Drives)
                        {
                            TreeNode Shell = new TreeNode(i);
                            //保存子节点路径 
                            Shell.Tag = i;
                            NodeDir.Nodes.Add(Shell);
                        }
                    }
                    //否则获取节点下的文件目录为子节点 
                    else
                    {
                        //获取指定目录下的目录列表
                        string[] SubDir = Directory.GetDirectories((string)NodeDir.Tag);
                        foreach (string i in SubDir)
                        {
                            //列出节点目录下的子目录 
                            TreeNode Shell = new TreeNode(i);
                            Shell.Tag = i;
                            NodeDir.Nodes.Add(Shell);
                        }
                        //展开节点 
                        NodeDir.Expand();
                    }
                }
               
            }
            catch { }
        }

        private void treeview_showfolder(TreeNode kaka)
        {
            // Children are rebuilt on every selection, so the subfolders shown match the disk at
            // that moment. Tag must be a ShellItem; the cast throws for any other tag.
            kaka.Nodes.Clear();
            //遍历每项子项目，将他们加入treeview的节点
            ShellItem SHITem = (ShellItem)kaka.Tag;
            ArrayList SubItemList = SHITem.GetSubFolders();
            foreach (ShellItem SubItem in SubItemList)
            {
                TreeNode RootNode = new TreeNode();
                RootNode.Text = SubItem.DisplayName;
                RootNode.ImageIndex = SubItem.IconIndex;
                RootNode.SelectedImageIndex = SubItem.IconIndex;
                RootNode.Tag = SubItem;
                RootNode.Name = SubItem.Path;

                if (SubItem.IsFolder && SubItem.HasSubFolder) RootNode.Nodes.Add("..");
                kaka.Nodes.Add(RootNode);

            }
            kaka.Expand();
        }

        /// <summary>
        /// Files are listed before the children are rebuilt; both use the node's own Name and Tag.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ListViewShow_TreeNode(e.Node);
            treeview_showfolder(e.Node); 
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {

            // Copies the file name and its path tooltip, which the report opens, as button1_Click
            // does; a file that ReadSor refuses is named and left out.
            foreach (int ListIndex in this.listView1.SelectedIndices)
            {
                ListViewItem ListSeclect = new ListViewItem(this.listView1.Items[ListIndex].Text);
                ListSeclect.ToolTipText = this.listView1.Items[ListIndex].ToolTipText;
                // The tooltip holds the full path; a file that ReadSor refuses is reported by
                // sorAccepted and is not added.
                if (sorAccepted(ListSeclect.ToolTipText))
                    this.listView2.Items.Add(ListSeclect);
            }
        }

        /// <summary>
        /// Whether SorDeliver.ReadSor takes the file. A refused file is named with ReadSor's
        /// message here, where it would enter "Selected Files", so the report never opens it.
        /// </summary>
        private bool sorAccepted(string path)
        {
            string errorMessage = "";
            // The file is read into a fresh SorData that is discarded afterwards; only the result
            // decides whether the file is added.
            if (SorDeliver.ReadSor(path, new Fiber.SorData().sorDeliver, ref errorMessage))
                return true;
            MessageBox.Show(errorMessage, Path.GetFileName(path));
            return false;
        }

        /// <summary>
        /// Going through button1_Click means the duplicate check and the ReadSor check apply to
        /// every file.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            // Adds every listed file the way button1_Click adds the selected ones.
            foreach (ListViewItem ListItem in this.listView1.Items)
                ListItem.Selected = true;
            button1_Click(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            foreach (int ListIndex in this.listView1.SelectedIndices)
            {
                ListViewItem ListSeclect = new ListViewItem(this.listView1.Items[ListIndex].Text);
                ListSeclect.ToolTipText = this.listView1.Items[ListIndex].ToolTipText;
                // A file is skipped when listView2 already has an item with the same full path, so
                // adding the same file twice keeps one entry. Only new files are checked by
                // sorAccepted.
                if(this.listView2.Items.Cast<ListViewItem>().Any(i => i.ToolTipText   == this.listView1.Items[ListIndex].ToolTipText .Trim()) == true)
                {}
                else if (sorAccepted(ListSeclect.ToolTipText))
                   this.listView2.Items.Add(ListSeclect);

                this.listView2.ShowItemToolTips = true;

            }
            // The preview is refreshed even when nothing new was added, as long as listView2 has
            // items.
            if (this.listView2.Items.Count != 0)
            {
                this.yulan_1 = true;
                this.printPreviewControl1.Document = this.printDocument1;
                this.printPreviewControl1.Show();
                this.printPreviewControl1.InvalidatePreview();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem ListSeclect in this.listView2.SelectedItems)
            {
                // Each selected item is removed by its current index.
                this.listView2.Items.RemoveAt(ListSeclect.Index);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // ListView.Clear removes the columns as well as the items.
            this.listView2.Clear();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the file into sorData and fills its UITable with one row per event: number,
        /// type, distance (km), loss (dB), reflectance (dB), attenuation (dB/km), cumulative loss
        /// (dB).
        /// </summary>
        private void openfile(string path)
        {
            // sorData is shared: each call overwrites its path, name, read data and table rows, so
            // the caller must copy anything it wants to keep before the next call.
            string errorMessage = "";
            sorData.FilePath = path;
            sorData.FileName = Path.GetFileName(path);
            // Only files that ReadSor takes reach "Selected Files" (sorAccepted); no box opens
            // here, inside the report's PrintPage.
            SorDeliver.ReadSor(path, sorData.sorDeliver, ref errorMessage);
            DataTable table = sorData.UITable;
            // Seven unnamed columns are created only on the first call; later calls reuse them and
            // Clear removes only the rows.
            if (table.Columns.Count == 0)
                for (int i = 0; i < 7; i++)
                    table.Columns.Add();
            table.Clear();
            SorDeliver.ScanResult sr = sorData.sorDeliver.sr;
            // The rows come from sr.aKE, sr.cKEN of them, numbered from 1. The first three
            // characters of the event type's name are dropped.
            for (int i = 0; i < sr.cKEN; i++)
            {
                SorDeliver.Event ev = sr.aKE[i];
                // Integer fields are stored in thousandths and divided by 1000: iEL = 250 gives
                // "0.250". The distance is looked up in DistanceArray at the event's iSLI index.
                table.Rows.Add((i + 1).ToString(), ev.eType.ToString().Substring(3),
                    sorData.sorDeliver.DistanceArray[ev.iSLI].ToString("0.000"), (ev.iEL / 1000.0).ToString("0.000"),
                    (ev.iER / 1000.0).ToString("0.000"), (ev.iAC / 1000.0).ToString("0.000"), (ev.iCL / 1000.0).ToString("0.000"));
            }
        }

        /// <summary>
        /// The SOR time, seconds since 1970-01-01 UTC as decimal text, as local time.
        /// </summary>
        internal static DateTime IntToTime(string seconds)
        {
            // "86400" gives 1970-01-02 00:00 UTC, then shifted to the machine's zone. long.Parse
            // throws on text that is not a whole number.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(seconds)).ToLocalTime();
        }

        // "Excel": the report as an .xls workbook, a sheet per selected trace.
        private void button4_Click(object sender, EventArgs e)
        {
            if (this.listView2.Items.Count == 0)
                return;
            string fullname;
            using (SaveFileDialog save = new SaveFileDialog())
            {
                save.Filter = "Excel (*.xls)|*.xls";
                save.DefaultExt = "xls";
                if (save.ShowDialog(this) != DialogResult.OK)
                    return;
                fullname = save.FileName;
            }
            // Traces a page and the first fiber number, as the print takes them.
            int perPage = 4;
            if (radioButton1.Checked) perPage = 1;
            if (radioButton2.Checked) perPage = 2;
            if (radioButton3.Checked) perPage = 4;
            if (radioButton4.Checked) perPage = 6;
            int fiber;
            // TryParse leaves 0 for empty or non-numeric text, so both that and an entered "0"
            // start numbering at 1.
            int.TryParse(this.textBox9.Text, out fiber);
            if (fiber == 0)
                fiber = 1;

            // Each trace's picture goes to the picture folder as pic<i>.Png.
            string pics = Path.Combine(Path.GetTempPath(), "zentador_pics");
            // CreateDirectory does nothing when the folder exists; pics then becomes a name
            // prefix, so the pictures are pic0.Png, pic1.Png and so on, in listView2 order.
            Directory.CreateDirectory(pics);
            pics = Path.Combine(pics, "pic");
            List<Fiber.SorData> traces = new List<Fiber.SorData>();
            for (int i = 0; i < this.listView2.Items.Count; i++)
            {
                openfile(this.listView2.Items[i].ToolTipText);
                // The copy gets its own DataTable.Copy, so the next openfile, which clears and
                // refills sorData.UITable, leaves this trace's rows in place.
                Fiber.SorData trace = sorData.Copy();
                trace.UITable = sorData.UITable.Copy();
                traces.Add(trace);
                // The A and B marks are set from the file only for version 205 or later with
                // BiaoTi.hasCursor set; older files set both to 0 before their Curve is built.
                if (trace.sorDeliver.ad.sorVersion >= 205)
                {
                    if (BiaoTi.hasCursor == true)
                    {
                        Curve._mark_a = (float)trace.sorDeliver.DistanceArray[trace.sorDeliver.ad.markAIndex];
                        Curve._mark_b = (float)trace.sorDeliver.DistanceArray[trace.sorDeliver.ad.markBIndex];
                    }
                }
                else
                {
                    Curve._mark_a = 0;
                    Curve._mark_b = 0;
                }
                // One point per sample, distance on x and dB on y, so DistanceArray must be at
                // least as long as dBArray.
                System.Drawing.PointF[] points = new System.Drawing.PointF[trace.sorDeliver.dBArray.Length];
                for (int j = 0; j < points.Length; j++)
                    points[j] = new System.Drawing.PointF((float)trace.sorDeliver.DistanceArray[j], (float)trace.sorDeliver.dBArray[j]);
                // Each picture is drawn at 800 by 600 and saved under the index of its trace.
                new Curve(points, 800, 600).CurveImage.Save(pics + i + ".Png", ImageFormat.Png);
            }
            new npoi_print_excel(fullname, this.textBox1.Text, this.dateTimePicker1.Text, this.textBox2.Text, this.textBox4.Text,
                this.textBox5.Text, this.textBox6.Text, this.textBox8.Text, perPage, this.checkBox1.Checked, this.checkBox3.Checked,
                this.checkBox2.Checked, pics, npoi_print_excel.pics_type.PNG, traces, fiber).excel_print();
        }

        // "print": every page to the printer.
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.listView2.Items.Count != 0)
            {
                // Mono's preview leaves its own controller on the document; printing goes to the printer.
                if (this.printDocument1.PrintController is PrintControllerWithStatusDialog)
                    this.printDocument1.PrintController = new StandardPrintController();
                // Print runs printDocument1's page events once more, using the controller set
                // above.
                this.printDocument1.Print();
            }
        }

        // "Print Setup"
        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog setup = new PageSetupDialog())
            {
                setup.Document = this.printDocument1;
                setup.ShowDialog(this);
            }
        }

        // "Preview"
        private void 打印预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView2.Items.Count != 0)
            {
                // As in button5_Click: the dialog's preview gets its own controller, and the
                // window's preview gets its own back once the dialog is closed.
                if (this.printDocument1.PrintController is PrintControllerWithStatusDialog)
                    this.printDocument1.PrintController = new StandardPrintController();
                this.printPreviewDialog1.Document = this.printDocument1;
                this.printPreviewDialog1.ShowDialog(this);
                // The standard controller is set again even when the dialog left another one on
                // the document.
                this.printDocument1.PrintController = new StandardPrintController();
            }
        }

        // "Left margin setting": kept in the settings for the next start; the preview moves by it.
        private void 页边距设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int margin;
            // InputBox returns an empty string on cancel, which fails TryParse, so nothing changes
            // or is saved. Any whole number is accepted, negatives included.
            string answer = Microsoft.VisualBasic.Interaction.InputBox(LocRM.GetString("Left margin setting"), LocRM.GetString("report"), this.leftMargins.ToString());
            if (!int.TryParse(answer, out margin))
                return;
            this.leftMargins = margin;
            // The margin is stored as text in the user settings and saved at once, so it survives
            // a restart.
            Fiber.Properties.Settings.Default.leftMargins = margin.ToString();
            Fiber.Properties.Settings.Default.Save();
            if (this.listView2.Items.Count != 0)
            {
                // Only the preview is invalidated; its Document is not set again here.
                this.yulan_1 = true;
                this.printPreviewControl1.InvalidatePreview();
            }
        }

      /// <summary>
      /// Cuts toward zero instead of rounding. ToFixed(3.14159, 2): n = 100, 3 + Floor(14.159) /
      /// 100 = 3.14. For -3.14159 Ceiling is used so the cut also goes toward zero: -3 +
      /// Ceiling(-14.159) / 100 = -3.14. The cut is made in decimal: as a double, 1.15 - 1 is
      /// 0.1499..., whose Floor would give 1.14.
      /// </summary>
      public static double ToFixed(double d, int s)
	{
	    // Casting d to decimal throws OverflowException for NaN, infinities and magnitudes beyond
	    // decimal's range. n is 10 to the power s: s = 3 gives 1000.
	    decimal n = (decimal)Math.Pow(10,s), m = (decimal)d;
        if (d<0)
        return (double)(Math.Truncate(m) + Math.Ceiling((m - Math.Truncate(m)) * n) / n);
        else
	    return (double)(Math.Truncate(m) + Math.Floor((m - Math.Truncate(m)) * n) / n);
	}

    }
}
