/*
 * Holds seven separate string values in one mutable object, each exposed through a get/set
 * property that reads and writes its own private field with no checks or conversion.
 */
namespace analysis
{
    /// <summary>
    /// Every field starts as null until assigned, and the setters store null or empty strings
    /// unchanged, so readers must handle missing values.
    /// </summary>
    public class SupParams
    {
        private string _SupplierName;
        private string _MainFrameID;
        private string _MainFrameSN;
        private string _OptlModeID;
        private string _OptlModeSN;
        private string _SoftwareRev;
        /// <summary>
        /// No constructor sets these fields, so an instance is filled one property at a time.
        /// </summary>
        private string _other;

        public string SupplierName
        {
            get { return _SupplierName; }
            set { _SupplierName = value; }
        }

        public string MainFrameID
        {
            get { return _MainFrameID; }
            set { _MainFrameID = value; }
        }

        public string MainFrameSN
        {
            get { return _MainFrameSN; }
            set { _MainFrameSN = value; }
        }

        public string OptlModeID
        {
            get { return _OptlModeID; }
            set { _OptlModeID = value; }
        }

        public string OptlModeSN
        {
            get { return _OptlModeSN; }
            set { _OptlModeSN = value; }
        }

        public string SoftwareRev
        {
            get { return _SoftwareRev; }
            set { _SoftwareRev = value; }
        }

        public string other
        {
            get { return _other; }
            set { _other = value; }
        }

    }
}
