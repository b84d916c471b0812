/*
 * Holds one set of trace values as private fields behind plain get/set properties, with no
 * validation or logic. The arrays start null until a caller assigns them. The class does not keep
 * EventNum, Ghost_Event_Num or SmallDataNum in step with the lengths of those arrays.
 */
using System.Windows.Forms;
using zentador;

namespace Fiber
{
    public class UserName
    {
        private int userMame_Index;
        private ushort eventNum;
        private ushort evtEndNum;
        /// <summary>
        /// The getter hands out the array reference itself, so changing an element through it
        /// changes this object's data.
        /// </summary>
        private Posi_Tread_List[] posi_Tread_List;
        private uint ghost_Event_Num;
        /// <summary>
        /// Ghost_Event_Num is uint while array lengths are int, so a caller comparing the two must
        /// convert one of them.
        /// </summary>
        private Ghost_Event_List[] ghost_Event_List;
        private ushort smallDataNum;
        private ushort[] dataBufS;
        /// <summary>
        /// The cursors are unsigned, so they can't hold a negative position; an unchecked cast of a
        /// negative int into them wraps to a large value.
        /// </summary>
        private uint cursorA;
        private uint cursorB;
        private uint igac;
        private uint temp;
        /// <summary>
        /// 波段数
        /// </summary>
        public int UserMame_Index
        {
            get { return userMame_Index; }
            set { userMame_Index = value; }
        }
        //数据表尾
        /// <summary>
        /// 事件总数
        /// </summary>
        public ushort EventNum
        {
            get { return eventNum; }
            set { eventNum = value; }
        }
        /// <summary>
        /// 光纤末端号
        /// </summary>
        public ushort EvtEndNum
        {
            get { return evtEndNum; }
            set { evtEndNum = value; }
        }
        /// <summary>
        /// 五个特征事件数据
        /// </summary>
        public Posi_Tread_List[] Posi_Tread_List
        {
            get { return posi_Tread_List; }
            set { posi_Tread_List = value; }
        }
        /// <summary>
        /// 幽灵峰数目
        /// </summary>
        public uint Ghost_Event_Num
        {
            get { return ghost_Event_Num; }
            set { ghost_Event_Num = value; }
        }
        /// <summary>
        /// 幽灵峰数据
        /// </summary>
        public Ghost_Event_List[] Ghost_Event_List
        {
            get { return ghost_Event_List; }
            set { ghost_Event_List = value; }
        }
        /// <summary>
        ///小数据
        /// </summary>
        public ushort SmallDataNum
        {
            get { return smallDataNum; }
            set { smallDataNum = value; }
        }
        public ushort[] DataBufS
        {
            get { return dataBufS; }
            set { dataBufS = value; }
        }
        /// <summary>
        /// 光标A
        /// </summary>
        public uint CursorA
        {
            get { return cursorA; }
            set { cursorA = value; }
        }
        /// <summary>
        /// 光标B
        /// </summary>
        public uint CursorB
        {
            get { return cursorB; }
            set { cursorB = value; }
        }
        /// <summary>
        /// IGAC
        /// </summary>
        public uint Igac
        {
            get { return igac; }
            set { igac = value; }
        }
        /// <summary>
        /// 临时数据
        /// </summary>
        public uint Temp
        {
            get { return temp; }
            set { temp = value; }
        }

    }
}
