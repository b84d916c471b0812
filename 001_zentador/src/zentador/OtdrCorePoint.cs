/*
 * Models key events and lists of them. Each KeyEvent_another is a plain record of number, end
 * event, cumulative loss, member type, index, distance, attenuation coefficient, loss and
 * reflectance. KeyEventList_another groups a list of those records with index and count fields and
 * a Fiber.UserName reference. Records order themselves by distance through IComparable, so calling
 * List.Sort on EventList puts them in ascending distance order. No member checks or links the
 * count fields to the list contents, so callers must keep them consistent.
 */
using System;
using System.Collections.Generic;

namespace zentador
{
    public class KeyEvent_another : IComparable<KeyEvent_another>
    {
        private short _Num;
        public short Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        private UInt16 _End_Event;
        public UInt16 End_Event
        {
            get { return _End_Event; }
            set { _End_Event = value; }
        }

        private Int32 _Key_Event_CumuLoss;
        public Int32 Key_Event_CumuLoss
        {
            get { return _Key_Event_CumuLoss; }
            set { _Key_Event_CumuLoss = value; }
        }

        private string _Key_Event_Member_Type;
        public string Key_Event_Member_Type
        {
            get { return _Key_Event_Member_Type; }
            set { _Key_Event_Member_Type = value; }
        }

        private Int16 _Key_Event_Member_Index;
        public Int16 Key_Event_Member_Index
        {
            get { return _Key_Event_Member_Index; }
            set { _Key_Event_Member_Index = value; }
        }

        private Int32 _Key_Event_Member_Distance;
        public Int32 Key_Event_Member_Distance
        {
            get { return _Key_Event_Member_Distance; }
            set { _Key_Event_Member_Distance = value; }
        }

        private Int16 _Key_Event_Member_Attenuation_Coefficient;
        public Int16 Key_Event_Member_Attenuation_Coefficient
        {
            get { return _Key_Event_Member_Attenuation_Coefficient; }
            set { _Key_Event_Member_Attenuation_Coefficient = value; }
        }

        private Int16 _Key_Event_Member_Loss;
        public Int16 Key_Event_Member_Loss
        {
            get { return _Key_Event_Member_Loss; }
            set { _Key_Event_Member_Loss = value; }
        }

        private Int32 _Key_Event_Member_Reflectance;
        public int Key_Event_Member_Reflectance
        {
            get { return _Key_Event_Member_Reflectance; }
            set { _Key_Event_Member_Reflectance = value; }
        }

        /// <summary>
        /// Orders by Key_Event_Member_Distance alone, so two events at equal distance compare as 0
        /// whatever their other fields hold. Because List.Sort is not stable, their relative order
        /// after sorting is unspecified. Example: distances 1200 and 850 give 1 when the first is
        /// compared with the second.
        /// </summary>
        public int CompareTo(KeyEvent_another other)//实现排序 
        {
            // A null other sorts below every instance, which follows the framework's usual
            // comparer convention.
            if (other == null)
            {
                return 1;
            }
            else
                return this.Key_Event_Member_Distance.CompareTo(other.Key_Event_Member_Distance);
        }

    }

    public class KeyEventList_another
    {
        /// <summary>
        /// Starts as null, and nothing in this class creates the list, so it must be assigned
        /// before use.
        /// </summary>
        private List<KeyEvent_another> _EventList;
        public List<KeyEvent_another> EventList
        {
            get { return _EventList; }
            set { _EventList = value; }
        }

        private int _Key_Event_Index;
        public int Key_Event_Index
        {
            get { return _Key_Event_Index; }
            set { _Key_Event_Index = value; }
        }

        private int _UserName_Index;
        public int UserName_Index 
        {
            get { return _UserName_Index; }
            set { _UserName_Index = value; }
        }

        private ushort _Key_Event_Number;
        public ushort Key_Event_Number
        {
            get { return _Key_Event_Number; }
            set { _Key_Event_Number = value; }
        }

        private ushort _End_Event;
        public ushort End_Event 
        {
            get { return _End_Event; }
            set { _End_Event = value; }
        }

        /// <summary>
        /// Holds whatever reference is assigned, of the UserName type nested in Fiber; these
        /// accessors make no copy.
        /// </summary>
        private Fiber.UserName _USER_NAME;
        public Fiber.UserName USER_NAME
        {
            get { return _USER_NAME; }
            set { _USER_NAME = value; }
        }
    }
}
