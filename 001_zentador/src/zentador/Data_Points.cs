/*
 * A serializable holder that groups one data-point record: a file path and name, a raw byte
 * buffer, an identifier, three data tables, sample counts and sampling factors, and two double
 * arrays. Besides plain get/set properties, its only behaviour is clear(), which resets the
 * identifier and the four numeric counters. Properties hand back the stored objects themselves, so
 * callers share the tables, arrays and buffer rather than receiving separate ones.
 */
using System;

namespace zentador
{
    [Serializable]
    class Data_Points
    {
        private string filePath;

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }


        /// <summary>
        /// The SAVE setter stores the given array reference as is, so later changes to that array
        /// show up here.
        /// </summary>
        private byte[] Save;

        public byte[] SAVE
        {
            get { return Save; }
            set { Save = value; }
        }


        private string Dpid;

        /// <summary>
        /// Each instance starts with three empty tables, so Table, Table1 and Table2 are not null
        /// unless a caller assigns null.
        /// </summary>
        private System.Data.DataTable table = new System.Data.DataTable();
        private System.Data.DataTable table1 = new System.Data.DataTable();
        private System.Data.DataTable table2 = new System.Data.DataTable();
        private int Tndp; //Total number of data point
        private short Tsf; //Total sampling factor
        private int Tps1; //Total portion for 1st portion
        private short Sf1; //Sampling factor for 1st portion
        /// <summary>
        /// Both arrays stay null until a caller assigns them.
        /// </summary>
        private double[] _dBArray; //db Array
        private double[] distanceArray;   //distance Array

        public Data_Points()
        {

        }
        /// <summary>
        /// Only DPID and the four counters are reset, so after clear() the file fields, SAVE, the
        /// tables and both arrays keep their earlier contents.
        /// </summary>
        public void clear()
        {
            DPID = String.Empty;
            Tndp = 0;
            Tsf = 0;
            Tps1 = 0;
            Sf1 = 0;
        }

        public string DPID
        {
            get { return Dpid; }
            set { Dpid = value; }
        }

        public System.Data.DataTable Table
        {
            get { return table; }
            set { table = value; }
        }

        public System.Data.DataTable Table1
        {
            get { return table1; }
            set { table1 = value; }
        }

        public System.Data.DataTable Table2
        {
            get { return table2; }
            set { table2 = value; }
        }

        public int TNDP
        {
            get { return Tndp; }
            set { Tndp = value; }
        }

        public short TSF
        {
            get { return Tsf; }
            set { Tsf = value; }
        }
        public int TPS1
        {
            get { return Tps1; }
            set { Tps1 = value; }
        }
        public short SF1
        {
            get { return Sf1; }
            set { Sf1 = value; }
        }

        /// <summary>
        /// Writing into the returned array changes this object's data, since no separate array is
        /// made.
        /// </summary>
        public double[] dBArray
        {
            get { return _dBArray; }
            set { _dBArray = value; }
        }
        public double[] DistanceArray
        {
            get { return distanceArray; }
            set { distanceArray = value; }
        }


    }
}
