/*
 * Wraps one int position; clear resets it to 0, the same value a new instance starts with.
 */
using System.Windows.Forms;


namespace zentador
{
     class CkSu
    {
        int Wz;
        public CkSu()
        {
        }
        public void clear()
        {
            this.Wz = 0;
        }
        public int Location
        {
            get { return Wz; }
            set { Wz = value; }
        }
    }
}
