/*
 * Groups a file path and name, a SorDeliver and three DataTables behind plain get/set properties,
 * with no logic of its own. The constructor always creates a SorDeliver from a fixed string. Copy
 * builds a new instance, then carries over the path, the name and a copy of that deliverer.
 */
using System.Data;
using System.Windows.Forms;
using SorInternal;

namespace Fiber
{
    public class SorData
    {
        /// <summary>
        /// 文件路径，新建为空字符
        /// </summary>
        public string FilePath;
        /// <summary>
        /// 文件名称，新建为空字符串
        /// </summary>
        public string FileName;

        /// <summary>
        /// SorDeliver类
        /// </summary>
        public SorDeliver sorDeliver;

        /// <summary>
        /// 最终界面呈现的表格
        /// </summary>
        public DataTable UITable
        {
            get { return table; }
            set { table = value; }
        }
        /// <summary>
        /// Each instance starts with its own empty table, so the getter returns a non-null table
        /// until someone assigns null.
        /// </summary>
        private DataTable table = new DataTable();
        /// <summary>
        /// 源数据界面呈现的表格
        /// </summary>
        public DataTable OriginalUITable
        {
            get { return table1; }
            set { table1 = value; }
        }
        private DataTable table1 = new DataTable();
        /// <summary>
        /// 逻辑层用表格
        /// </summary>
        public DataTable LogicTable
        {
            get { return table2; }
            set { table2 = value; }
        }
        private DataTable table2 = new DataTable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public SorData()
        {
            sorDeliver = new SorDeliver("CALVEBEX");

        }

        /// <summary>
        /// The returned object keeps the fresh empty tables from its own constructor; only the
        /// path, name and sorDeliver come from this one.
        /// </summary>
        public SorData Copy()
        {
            SorData NewSorData = new SorData();
            NewSorData.FilePath = this.FilePath;
            NewSorData.FileName = this.FileName;
            NewSorData.sorDeliver = this.sorDeliver.Copy();
         
            return NewSorData;
        }


    }
}
