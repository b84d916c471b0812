/*
 * Holds three double arrays and four integer counts in one mutable object, each behind a get/set
 * property over its own private field. Nothing ties the counts to the array lengths, so the code
 * that fills an instance must keep them consistent.
 */
using System;

namespace analysis
{
    public class TraceProcess
    {
        /// <summary>
        /// Arrays start as null. The setters keep the caller's reference rather than a copy, so
        /// later edits to that array show through the getter.
        /// </summary>
        private Double[] _XVal_Distance;
        private Double[] _YVal_DB_No_Noise_Scale;
        private double[] _YVal_DB_No_Noise;
        private int _Data_Points_Number;
        /// <summary>
        /// Int16 limits this value to 32767, and an explicit cast from a larger int wraps silently
        /// in an unchecked context.
        /// </summary>
        private Int16 _Data_Points_Scale_Number;
        private Int32 _Member_Scale_Number;
        private Int16 _Scale_Number;

        public Double[] XVal_Distance
        {
            get { return _XVal_Distance; }
            set { _XVal_Distance = value; }
        }

        public Double[] YVal_DB_No_Noise_Scale
        {
            get { return _YVal_DB_No_Noise_Scale; }
            set { _YVal_DB_No_Noise_Scale = value; }
        }

        public Double[] YVal_DB_No_Noise
        {
            get { return _YVal_DB_No_Noise; }
            set { _YVal_DB_No_Noise = value; }
        }

        public int Data_Points_Number
        {
            get { return _Data_Points_Number; }
            set { _Data_Points_Number = value; }
        }

        public Int16 Data_Points_Scale_Number
        {
            get { return _Data_Points_Scale_Number; }
            set { _Data_Points_Scale_Number = value; }
        }

        public Int32 Member_Scale_Number
        {
            get { return _Member_Scale_Number; }
            set { _Member_Scale_Number = value; }
        }

        public Int16 Scale_Number
        {
            get { return _Scale_Number; }
            set { _Scale_Number = value; }
        }
    }
}
