/*
 * Declares two mutable holders: keyEvents keeps seven numeric values and one string behind paired
 * get/set properties, and LnPa keeps a single integer exposed as Location. The two entry classes
 * that follow have no members yet.
 */
namespace zentador
{
    class keyEvents
    {
        private int Wz;
        private int Ept;
        private short Aci;
        private short El;
        private int Er;
        private short En;
        private short Tnke;
        private string Ec;
        public int WZ
        {
            set { Wz = value; }
            get { return Wz; }
        }
        public string EC
        {
            set { Ec = value; }
            get { return Ec; }
        }
        /// <summary>
        /// Resets only EC, to an empty string, and TNKE, to zero. WZ, ACI, EN, EL, EPT and ER keep
        /// whatever was last set, so a reused instance still carries those values.
        /// </summary>
        public void clear()
        {
            Ec = string.Empty;
            Tnke = 0;

        }
        public short ACI
        {
            set { Aci = value; }
            get { return Aci; }
        }
        public short TNKE
        {
            set { Tnke = value; }
            get { return Tnke; }
        }
        public short EN
        {
            set { En = value; }
            get { return En; }
        }
        public short EL
        {
            set { El = value; }
            get { return El; }
        }
        public int EPT
        {
            set { Ept = value; }
            get { return Ept; }
        }
        public int ER
        {
            set { Er = value; }
            get { return Er; }
        }
    }
    class LnPa
    {
        private int Wz;
        public LnPa() { }

        /// <summary>
        /// Returns Location to zero, the same value a freshly constructed instance has.
        /// </summary>
        public void clear()
        {
            Wz = 0;
        }
        public int Location
        {
            get { return Wz; }
            set { Wz = value; }
        }
    }

    /// <summary>
    /// One entry of the UserName block's position and trend list.
    /// </summary>
    public class Posi_Tread_List
    {
    }

    /// <summary>
    /// One entry of the UserName block's ghost event list.
    /// </summary>
    public class Ghost_Event_List
    {
    }
}
