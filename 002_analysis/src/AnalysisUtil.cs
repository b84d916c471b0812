/*
 * Reads a binary trace file into memory, finds each tagged block by searching for its name
 * followed by a zero byte, and decodes fields at fixed offsets from those positions into small
 * data classes. The constructor does the only file access and records one byte offset per block;
 * every other method reads from the in-memory byte array through those offsets. Multi-byte values
 * are read little-endian by reversing the bytes into a hex string and parsing it. A caller reads
 * the version first and passes it to Fixed_Parameters, then passes that result to Trace_Process.
 * Key_Event takes the version and the trace, reads the proprietary cursors, and checks them
 * against the trace's point count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace analysis
{
    #region 解析SOR的二进制文档
    /// <summary>
    /// Holds the whole file in Buffer_Open plus the start offset of each tagged block. Each read
    /// method rebuilds its result from the buffer on every call, so calls can be repeated and
    /// nothing is cached between them.
    /// </summary>
    public class AnalysisUtil
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string fileName;
        /// <summary>
        /// Set true only when all nine block tags were found. The read methods never check it, and
        /// a missing tag leaves that block's offset at 0.
        /// </summary>
        private bool isRight = false;
        /// <summary>
        /// 读取文件
        /// </summary>
        private byte[] Buffer_Open = null;
        /// <summary>
        /// 原始参数块
        /// </summary>
        private int Fixed_Parameters_Block_ID_Index = 0;
        /// <summary>
        /// 链路参数
        /// </summary>
        private int Linker_Parameters_Index = 0;
        /// <summary>
        /// 用户名
        /// </summary>
        private int UserName_Index = 0;
        /// <summary>
        /// 关键事件
        /// </summary>
        private int Key_Event_Index = 0;
        /// <summary>
        /// 一般参数块
        /// </summary>
        private int General_Parameters_Index = 0;
        /// <summary>
        /// 数据点参数
        /// </summary>
        private int Data_Points_Index = 0;
        /// <summary>
        /// 校验块
        /// </summary>
        private int Checksum_Index = 0;
        /// <summary>
        /// Offset of the first byte of the supplier-parameter tag. SupParam starts 10 bytes past
        /// it, which is the tag's nine characters plus its zero byte.
        /// </summary>
        private int SupParams_Index = 0 ;
        public AnalysisUtil(string filePath)
        {
            // Keeps the name without directory or extension. A missing file throws from the
            // FileStream constructor before any field beyond fileName is set.
            fileName = Path.GetFileNameWithoutExtension(filePath);
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs, Encoding.Default);
            // Casting the length to int limits the file to int.MaxValue bytes. B1 becomes the
            // masked copy used only for the tag search; Buffer_Open keeps the raw bytes that all
            // decoding uses.
            int lenth = (int)fs.Length;
            byte[] B1 = new byte[lenth];
            Buffer_Open = new byte[lenth];
            br.Read(Buffer_Open, 0, B1.Length);
            //屏蔽中文数据
            for (int i = 0; i < B1.Length; i++)
            {
                // Masking to 0 instead of dropping bytes keeps every position fixed. A four-byte
                // non-ASCII name becomes four zero bytes, and the tags after it keep their
                // offsets.
                if (Buffer_Open[i] > 127)
                {
                    B1[i] = 0;
                }
                else
                    B1[i] = Buffer_Open[i];
            }
            // Decoding the masked copy gives one character per byte, so a regex match index can be
            // used directly as a byte offset into Buffer_Open.
            string fileContent = Encoding.Default.GetString(B1);
            // Requiring the zero byte skips any occurrence of a name that is not followed by a
            // terminator.
            Regex re1 = new Regex("Map" + "\x00");
            Regex re2 = new Regex("FxdParams" + "\x00");
            Regex re3 = new Regex("LnkParams" + "\x00");
            Regex re4 = new Regex("KeyEvents" + "\x00");
            Regex re5 = new Regex("GenParams" + "\x00");
            Regex re6 = new Regex("DataPts" + "\x00");
            Regex re7 = new Regex("Cksum" + "\x00");
            Regex re8 = new Regex("UserName" + "\x00");
            Regex re9 = new Regex("SupParams" + "\x00");
            MatchCollection mc1 = re1.Matches(fileContent);
            MatchCollection mc2 = re2.Matches(fileContent);
            MatchCollection mc3 = re3.Matches(fileContent);
            MatchCollection mc4 = re4.Matches(fileContent);
            MatchCollection mc5 = re5.Matches(fileContent);
            MatchCollection mc6 = re6.Matches(fileContent);
            MatchCollection mc7 = re7.Matches(fileContent);
            MatchCollection mc8 = re8.Matches(fileContent);
            MatchCollection mc9 = re9.Matches(fileContent);
            //判断这个SOR的数据部分是否不全
            if (mc1.Count > 0 && mc2.Count > 0 && mc3.Count > 0 && mc4.Count > 0 && mc5.Count > 0 && mc6.Count > 0 && mc7.Count > 0 && mc8.Count > 0&&mc9.Count>0)
            {
                // All nine names must occur at least once. The Map match is used only in this test
                // and never stored as an offset.
                isRight = true;
            }

            // Each loop keeps the index of the last match, so when a name occurs more than once
            // the final occurrence wins. With no match the offset stays 0.
            foreach (Match match in mc2)
            {
                Fixed_Parameters_Block_ID_Index = match.Index;
            }
            foreach (Match match in mc3)
            {
                Linker_Parameters_Index = match.Index;
            }
            foreach (Match match in mc8)
            {
                UserName_Index = match.Index;
            }
            foreach (Match match in mc9)
            {
                SupParams_Index = match.Index;
            }
            // With three or more UserName matches the second one replaces the last. With exactly
            // two, the last is already the second, so both cases end on the second match. For
            // example, matches at 300, 900 and 1500 give 900.
            if (mc8.Count > 2)
            {
                int i = 0;
                foreach (Match match in mc8)
                {
                    if (i == 1)
                        UserName_Index = match.Index;
                    i++;
                }
            }
            foreach (Match match in mc4)
            {
                Key_Event_Index = match.Index;
            }
            foreach (Match match in mc5)
            {
                General_Parameters_Index = match.Index;
            }
            foreach (Match match in mc6)
            {
                Data_Points_Index = match.Index;
            }
            foreach (Match match in mc7)
            {
                Checksum_Index = match.Index;
            }
            // After this point the file is no longer needed; all later reads use Buffer_Open.
            fs.Close();
            br.Close();
        }

        /// <summary>
        /// Reads the 2-byte little-endian value at bytes 4 and 5. For example, bytes C8 00 are
        /// reversed to 00 C8, formatted as "00C8" and parsed as 200. Fixed_Parameters, Key_Event
        /// and Special_Proprietary all compare against this result.
        /// </summary>
        public ushort GetOTDR_Version()
        {
            byte[] temp = new byte[2];
            for (int i = 0; i < 2; i++)
            {
                temp[i] = Buffer_Open[4 + (1 - i)];
            }
            // BitConverter.ToString gives "00-C8". Removing the dashes leaves a hex string that
            // HexNumber parsing reads as one number.
            string result = BitConverter.ToString(temp, 0).Replace("-", "");
            return ushort.Parse(result, System.Globalization.NumberStyles.HexNumber);
        }
        /// <summary>
        /// Decodes fields at fixed offsets after the FxdParams tag. The tag's name and zero byte
        /// take 10 bytes, so +10 is the first byte after it. Each field is read little-endian,
        /// scaled, and mostly stored as text. The version argument changes the reflectance
        /// threshold and the IsoldVersion flag.
        /// </summary>
        public FixedParams Fixed_Parameters(ushort OTDR_Version_For_Sor)
        {
            bool isFlag = false;
            //解析FixedParams
            //采用时间

            int temIndex_4 = Fixed_Parameters_Block_ID_Index + 10;

            uint temValue_4;
            string temStr_4;
            byte[] tem_4 = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                // Reversing into tem_4 turns little-endian bytes into big-endian hex text, so
                // bytes 10 20 30 40 become "40302010".
                tem_4[j] = Buffer_Open[temIndex_4 + (3 - j)];
            }
            temStr_4 = BitConverter.ToString(tem_4, 0).Replace("-", "");
            // Parsed as unsigned and stored later as its decimal text, with no conversion to a
            // date.
            temValue_4 = uint.Parse(temStr_4, System.Globalization.NumberStyles.HexNumber);

            //脉冲宽度
            int temIndex_2 = Fixed_Parameters_Block_ID_Index + 28;

            string temStr_2;
            byte[] tem_2 = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem_2[j] = Buffer_Open[temIndex_2 + (1 - j)];
            }
            temStr_2 = BitConverter.ToString(tem_2, 0).Replace("-", "");
            // Parsing four hex digits into short uses two's complement, so "FFFF" gives -1 rather
            // than throwing.
            short Pulse_Width = short.Parse(temStr_2, System.Globalization.NumberStyles.HexNumber);//脉冲宽度（ns）
            //点采样率
            int tem_Index_4_One = Fixed_Parameters_Block_ID_Index + 30;
            string tem_str_4_One;
            byte[] tem_value_4_One = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                tem_value_4_One[j] = Buffer_Open[tem_Index_4_One + (3 - j)];
            }
            tem_str_4_One = BitConverter.ToString(tem_value_4_One, 0).Replace("-", "");
            // Stored later divided by 100000, so a raw value of 12345 becomes a Data_Spacing of
            // 0.12345.
            int tem_Result = int.Parse(tem_str_4_One, System.Globalization.NumberStyles.HexNumber);

            //折射率
            int tem_Index_4 = Fixed_Parameters_Block_ID_Index + 38;
            string tem_str_4;
            byte[] tem_value_4 = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                tem_value_4[j] = Buffer_Open[tem_Index_4 + (3 - j)];
            }
            tem_str_4 = BitConverter.ToString(tem_value_4, 0).Replace("-", "");
            int tem_Result_2 = int.Parse(tem_str_4, System.Globalization.NumberStyles.HexNumber);
            // A raw value of 146800 gives 1.468. Trace_Process divides by this converted value
            // when it builds distances.
            decimal Group_Index_Conver = (decimal)tem_Result_2 / 100000;
            //背向散射系数
            int temIndex_4Qu = Fixed_Parameters_Block_ID_Index + 42;
            string temStr_4Qu;
            byte[] tem4Qu = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem4Qu[j] = Buffer_Open[temIndex_4Qu + (1 - j)];
            }
            temStr_4Qu = BitConverter.ToString(tem4Qu, 0).Replace("-", "");
            // A signed 2-byte value that is divided by 10 when stored, so a raw 805 is reported as
            // 80.5.
            short Back_Scatter_Coefficient = short.Parse(temStr_4Qu, System.Globalization.NumberStyles.HexNumber);
            //平均时间
            int temIndex_4Avg = Fixed_Parameters_Block_ID_Index + 48;
            string temStr_4Avg;
            byte[] tem4Avg = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem4Avg[j] = Buffer_Open[temIndex_4Avg + (1 - j)];
            }
            temStr_4Avg = BitConverter.ToString(tem4Avg, 0).Replace("-", "");
            ushort Averaging_Time = ushort.Parse(temStr_4Avg, System.Globalization.NumberStyles.HexNumber);
            //获取量程
            int temIndex_ = Fixed_Parameters_Block_ID_Index + 54;
            string temStr_;
            byte[] tem = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                tem[j] = Buffer_Open[temIndex_ + (3 - j)];
            }
            temStr_ = BitConverter.ToString(tem, 0).Replace("-", "");
            // A 4-byte value parsed as int. The value 370 is the only one turned into the text
            // "0.37" below, and Trace_Process tests for that text.
            int AquisitionRange = int.Parse(temStr_, System.Globalization.NumberStyles.HexNumber);

            int tem_Num_4 = Fixed_Parameters_Block_ID_Index + 68;
            string tem_Str_Num_4;
            byte[] tem1 = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem1[j] = Buffer_Open[tem_Num_4 + (1 - j)];
            }
            tem_Str_Num_4 = BitConverter.ToString(tem1, 0).Replace("-", "");
            ushort Thd_Loss = ushort.Parse(tem_Str_Num_4, System.Globalization.NumberStyles.HexNumber);

            int tem_Num1_4 = Fixed_Parameters_Block_ID_Index + 70;
            string tem_Str_Num1_4;
            byte[] tem11 = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem11[j] = Buffer_Open[tem_Num1_4 + (1 - j)];
            }
            tem_Str_Num1_4 = BitConverter.ToString(tem11, 0).Replace("-", "");
            ushort Thd_Ref = ushort.Parse(tem_Str_Num1_4, System.Globalization.NumberStyles.HexNumber);
            // For versions 0xC8 and 0xC9 the raw reflectance threshold is raised by 1000 before
            // scaling. A raw 40000 therefore ends as -41 rather than -40.
            if (OTDR_Version_For_Sor == 0xC8 || OTDR_Version_For_Sor == 0xC9)
            {
                Thd_Ref += 1000;
            }
            // IsoldVersion is set for versions 0xC8, 0xC9 and 0xCB only.
            if (OTDR_Version_For_Sor == 0xC8 || OTDR_Version_For_Sor == 0xC9 || OTDR_Version_For_Sor == 0xCB)
            {
                isFlag = true;
            }

            int tem_Num2_4 = Fixed_Parameters_Block_ID_Index + 72;
            string tem_Str_Num2_4;
            byte[] tem2 = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem2[j] = Buffer_Open[tem_Num2_4 + (1 - j)];
            }
            tem_Str_Num2_4 = BitConverter.ToString(tem2, 0).Replace("-", "");
            ushort Thd_End = ushort.Parse(tem_Str_Num2_4, System.Globalization.NumberStyles.HexNumber);

            FixedParams param = new FixedParams();
            param.Pluse_Widths = Pulse_Width.ToString();
            // Data_Spacing is kept as a decimal rather than text because Trace_Process multiplies
            // it by 100000 to get back the raw value.
            param.Data_Spacing = (decimal)tem_Result / 100000;
            param.Date_Time = temValue_4.ToString();
            if (AquisitionRange == 370)
                param.Acquisition_Range_Distance = "0.37";
            else
                param.Acquisition_Range_Distance = AquisitionRange.ToString();
            param.Averaging_Time = Averaging_Time.ToString();
            // The loss and end thresholds are raw/1000, and the reflectance threshold is also
            // negated. For example, a raw loss of 50 gives "0.05", and a raw reflectance of 40000
            // gives "-40".
            param.BlackScatter_Coefficient = ((decimal)Back_Scatter_Coefficient / 10).ToString();
            param.End_Of_Fiber_Threshold = (Thd_End / (decimal)1000).ToString();
            // Group_Index and Group_Index_Coverted hold the same quotient, one as text and one as
            // a decimal for arithmetic.
            param.Group_Index = ((decimal)tem_Result_2 / 100000).ToString();
            param.Group_Index_Coverted = Group_Index_Conver;
            param.IsoldVersion = isFlag;
            param.Loss_Threshold = ((decimal)Thd_Loss / 1000).ToString();
            param.Reflectance_Threshold = (-(decimal)Thd_Ref / 1000).ToString();
            return param;
        }
        /// <summary>
        /// 链路参数
        /// </summary>
        /// <returns></returns>
        public LinkParams Link_Parameters()
        {
            // Only the tag offset is returned; no link fields are decoded from the buffer.
            LinkParams lp = new LinkParams();
            lp.Linker_Parameters_Index = Linker_Parameters_Index;
            return lp;
        }

        /// <summary>
        /// 关键事件
        /// </summary>
        /// <param name="OTDR_Version_For_Sor"></param>
        /// <param name="process"></param>
        /// <returns></returns>
        public KeyEventList Key_Event(ushort OTDR_Version_For_Sor, TraceProcess process)
        {
            // Reads the key-event table after the KeyEvents tag. From the UserName block it also
            // reads an end value and one cumulative loss per event. Special_Proprietary is called
            // first so the result also carries the cursors, which are checked against
            // process.Data_Points_Number.
            List<KeyEvent> eventList = new List<KeyEvent>();
            Special_Proprietary userName = Special_Proprietary(OTDR_Version_For_Sor, process);
            // UserName plus its zero byte takes 9 bytes, so +9 is the first field after the tag.
            // When this 2-byte value equals 0x20, the end value and all cumulative losses are set
            // to 0 instead of being read.
            int tem_End_UserName = UserName_Index + 9;
            byte[] temResult = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                temResult[j] = Buffer_Open[tem_End_UserName + (1 - j)];
            }
            string temStr = BitConverter.ToString(temResult, 0).Replace("-", "");
            // This value only selects between reading and zeroing. The number of events comes from
            // the KeyEvents block, not from here.
            ushort temLenthResult = ushort.Parse(temStr, System.Globalization.NumberStyles.HexNumber);

            int tem_End_Value = UserName_Index + 11;

            string tem_Value;
            byte[] tem_value = new byte[2];
            ushort Result_;
            if (temLenthResult == 0x20)
            {
                Result_ = 0;
            }
            else
            {
                for (int j = 0; j < 2; j++)
                {
                    tem_value[j] = Buffer_Open[tem_End_Value + (1 - j)];
                }
                tem_Value = BitConverter.ToString(tem_value, 0).Replace("-", "");
                Result_ = ushort.Parse(tem_Value, System.Globalization.NumberStyles.HexNumber);
            }

            int temNum = 0;

            // The event count is a signed 2-byte value 10 bytes past the KeyEvents tag, just after
            // the tag and its zero byte. A negative count runs no iterations.
            int Num_In = Key_Event_Index + 10;
            string temNum_Num;
            byte[] temNum_Value = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                temNum_Value[j] = Buffer_Open[Num_In + (1 - j)];
            }
            temNum_Num = BitConverter.ToString(temNum_Value, 0).Replace("-", "");
            short temNumResult = short.Parse(temNum_Num, System.Globalization.NumberStyles.HexNumber);
            for (int i = 0; i < temNumResult; i++)
            {
                int tem_CumuLoss;
                if (temLenthResult == 0x20)
                {
                    tem_CumuLoss = 0;
                }
                else
                {
                    // Cumulative losses form a 4-byte array starting 13 bytes past the UserName
                    // tag, so event 2 reads bytes +21 to +24.
                    int tem_End_CumuLoss = UserName_Index + 13 + (i) * 4;

                    string tem_CumuLoss_Num;
                    byte[] tem_cumuLoss_value = new byte[4];
                    for (int j = 0; j < 4; j++)
                    {
                        tem_cumuLoss_value[j] = Buffer_Open[tem_End_CumuLoss + (3 - j)];
                    }
                    tem_CumuLoss_Num = BitConverter.ToString(tem_cumuLoss_value, 0).Replace("-", "");
                    tem_CumuLoss = int.Parse(tem_CumuLoss_Num, System.Globalization.NumberStyles.HexNumber);
                }


                // Each event record is 44 bytes, starting 12 bytes past the KeyEvents tag, so
                // event 2 starts at +100. Within a record the fields are: +0 index, +2 distance,
                // +6 attenuation, +8 loss, +10 reflectance, and +14 six bytes of type text.
                temNum = Key_Event_Index + 12 + i * 44;
                int temNum_Num_M = temNum;
                string temNum_Value_M;
                byte[] temNum_Value_Y = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    temNum_Value_Y[j] = Buffer_Open[temNum_Num_M + (1 - j)];
                }
                temNum_Value_M = BitConverter.ToString(temNum_Value_Y, 0).Replace("-", "");
                short Key_Result = short.Parse(temNum_Value_M, System.Globalization.NumberStyles.HexNumber);


                int temNext_Number_One = temNum + 2;
                string temNum_Value_Two;
                byte[] temNum_Value_M_M = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    temNum_Value_M_M[j] = Buffer_Open[temNext_Number_One + (3 - j)];
                }
                temNum_Value_Two = BitConverter.ToString(temNum_Value_M_M, 0).Replace("-", "");
                int Key_Result_Distanse = int.Parse(temNum_Value_Two, System.Globalization.NumberStyles.HexNumber);


                int temNext_Number_Two = temNum + 6;
                string temNum_Value_Three;
                byte[] temNum_Value_M_Three = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    temNum_Value_M_Three[j] = Buffer_Open[temNext_Number_Two + (1 - j)];
                }
                temNum_Value_Three = BitConverter.ToString(temNum_Value_M_Three, 0).Replace("-", "");
                short Key_Result_Attenuation_Coeffuient = short.Parse(temNum_Value_Three, System.Globalization.NumberStyles.HexNumber);

                int temNext_Number_Thr = temNum + 8;
                string temNum_Value_F;
                byte[] temNum_Value_M_F = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    temNum_Value_M_F[j] = Buffer_Open[temNext_Number_Thr + (1 - j)];
                }
                temNum_Value_F = BitConverter.ToString(temNum_Value_M_F, 0).Replace("-", "");
                short Key_Result_Loss = short.Parse(temNum_Value_F, System.Globalization.NumberStyles.HexNumber);


                int temNext_Number_F = temNum + 10;
                string temNext_Number_F_Result;
                byte[] temNext_Number_F_Value = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    temNext_Number_F_Value[j] = Buffer_Open[temNext_Number_F + (3 - j)];
                }
                temNext_Number_F_Result = BitConverter.ToString(temNext_Number_F_Value, 0).Replace("-", "");
                int Key_Result_Reflectance = int.Parse(temNext_Number_F_Result, System.Globalization.NumberStyles.HexNumber);
                int temNext_Number_Three = temNum + 14;
                byte[] temNext_Number_Three_Result = new byte[6];
                for (int j = 0; j < 6; j++)
                {
                    temNext_Number_Three_Result[j] = Buffer_Open[temNext_Number_Three + j];
                }
                // The six type bytes are decoded as they stand, so any zero bytes among them stay
                // in the string.
                string temNext_Number_Three_Value = Encoding.Default.GetString(temNext_Number_Three_Result);

                KeyEvent key = new KeyEvent();
                key.End_Event = Result_;
                key.Key_Event_CumuLoss = tem_CumuLoss;
                key.Key_Event_Member_Attenuation_Coefficient = Key_Result_Attenuation_Coeffuient;
                key.Key_Event_Member_Distance = Key_Result_Distanse;
                key.Key_Event_Member_Index = Key_Result;
                key.Key_Event_Member_Loss = Key_Result_Loss;
                key.Key_Event_Member_Reflectance = Key_Result_Reflectance;
                key.Key_Event_Member_Type = temNext_Number_Three_Value;
                // Num is the position in the file's table, counting from 0. KeyEvent.CompareTo
                // orders by distance, so sorting the list changes its order but not Num.
                key.Num = (short)i;
                eventList.Add(key);
            }

            KeyEventList kel = new KeyEventList();
            kel.EventList = eventList;
            kel.Key_Event_Index = Key_Event_Index;
            kel.UserName_Index = UserName_Index;
            // The count is stored as ushort, and the list holds one entry per loop iteration.
            kel.Key_Event_Number = (ushort)temNumResult;
            kel.End_Event = Result_;
            kel.USER_NAME = userName;
            return kel;
        }
        /// <summary>
        /// General_Parameters 获取波长 下标 + 18长度为2 短整形
        /// </summary>
        /// <returns></returns>
        public General_Params General_Parameters()
        {
            // GenParams plus its zero byte takes 10 bytes, so +18 is 8 bytes into the block's
            // contents. The wavelength is the only field decoded.
            int temIndex = General_Parameters_Index + 18;
            string temStr;
            byte[] tem = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem[j] = Buffer_Open[temIndex + (1 - j)];
            }
            temStr = BitConverter.ToString(tem, 0).Replace("-", "");
            short Wavelength = short.Parse(temStr, System.Globalization.NumberStyles.HexNumber);
            General_Params gpm = new General_Params();
            gpm.Nominal_Wavelength = Wavelength.ToString();
            return gpm;
        }
        /// <summary>
        /// Decodes the data-points block after the DataPts tag, which takes 8 bytes with its zero
        /// byte. It reads the point count at +8, a 2-byte count at +12, the sample count at +14,
        /// the scale factor at +18, and the samples from +20. It needs the FixedParams from
        /// Fixed_Parameters for the spacing and group index used to build distances.
        /// </summary>
        public TraceProcess Trace_Process(FixedParams param)
        {
            int tem_Index = Data_Points_Index + 8;

            //总量的个数
            string tem_Value_4;
            byte[] tem_4 = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                tem_4[j] = Buffer_Open[tem_Index + (3 - j)];
            }
            tem_Value_4 = BitConverter.ToString(tem_4, 0).Replace("-", "");
            // Copied out unchanged. Special_Proprietary later uses it as the upper bound for the
            // cursors.
            int Data_Points_Number = int.Parse(tem_Value_4, System.Globalization.NumberStyles.HexNumber);

            //总量程数
            int tem_Index_One = tem_Index + 4;
            string Count_One;
            byte[] tem_One = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem_One[j] = Buffer_Open[tem_Index_One + (1 - j)];
            }
            Count_One = BitConverter.ToString(tem_One, 0).Replace("-", "");
            short Data_Points_Scale_Number = short.Parse(Count_One, System.Globalization.NumberStyles.HexNumber);

            //数据个数
            int tem_Index_Two = tem_Index_One + 2;
            string temValue_Tow;
            byte[] tem_Two = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                tem_Two[j] = Buffer_Open[tem_Index_Two + (3 - j)];
            }
            temValue_Tow = BitConverter.ToString(tem_Two, 0).Replace("-", "");
            int Member_Scale_Number = int.Parse(temValue_Tow, System.Globalization.NumberStyles.HexNumber);
            // When the range was stored as "0.37", the file's sample count is discarded. The cast
            // truncates, so a quotient of 1234.9 gives 1234.
            if (param.Acquisition_Range_Distance == "0.37")
            {
                // The points that cover 0.37 km, each as far apart as the distances below.
                Member_Scale_Number = (int)(0.37 / ((double)param.Data_Spacing * 100000d * 2.0426e-9 * (1.4677 / (double)param.Group_Index_Coverted)));
            }
            // 量度
            int tem_Index_Three = tem_Index_Two + 4;
            string temValue_Three;
            byte[] tem_Three = new byte[2];
            for (int j = 0; j < 2; j++)
            {
                tem_Three[j] = Buffer_Open[tem_Index_Three + (1 - j)];
            }
            temValue_Three = BitConverter.ToString(tem_Three, 0).Replace("-", "");
            // Scale_Number is the divisor for the scaled values computed below.
            short Scale_Number = short.Parse(temValue_Three, System.Globalization.NumberStyles.HexNumber);

            int temIndex = tem_Index_Three + 2;
            // Each sample takes 2 bytes, so the count must fit in the bytes after temIndex. A
            // 1000-byte file with samples starting at 600 allows at most 200. The check runs after
            // the 0.37 recount and before any array is sized from the count.
            if (Member_Scale_Number < 0 || Member_Scale_Number > (Buffer_Open.Length - temIndex) / 2)
            {
                throw new InvalidDataException("Data point count exceeds the data available in the file.");
            }

            int[] AllOfSample = new int[Member_Scale_Number];
            double[] AllOfSample_DB = new double[Member_Scale_Number];
            double[] Distance = new double[Member_Scale_Number];
            double[] Sample_DB = new double[Member_Scale_Number];

            for (int i = 0; i < Member_Scale_Number; i++)
            {
                int tem = temIndex + 2 * i;
                int tem_Num;
                string tem_Str_Num;
                byte[] tem_Value_Num = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    tem_Value_Num[j] = Buffer_Open[tem + (1 - j)];
                }
                tem_Str_Num = BitConverter.ToString(tem_Value_Num, 0).Replace("-", "");
                // Four hex digits parsed into int give 0 to 65535, so samples are treated as
                // unsigned.
                tem_Num = int.Parse(tem_Str_Num, System.Globalization.NumberStyles.HexNumber);
                AllOfSample[i] = tem_Num;
                // Distance grows linearly with i from 0. The step multiplies the raw spacing
                // (Data_Spacing times 100000) by fixed factors and by a constant divided by the
                // converted group index. Each value is rounded to 8 decimals.
                double tem_Added = Math.Round(i * ((double)param.Data_Spacing * 100000d * 2.0426e-9 * (1.4677 / (double)param.Group_Index_Coverted)), 8);
                Distance[i] = tem_Added;
                AllOfSample_DB[i] = AllOfSample[i];

            }
            //找出最大数值
            double maxValue = AllOfSample_DB.Max();
            // Each scaled value is (max - sample) / Scale_Number, so the largest sample maps to 0
            // and the others are positive. With max 60000, sample 40000 and scale 1000, the result
            // is 20. Max throws InvalidOperationException on an empty array. A Scale_Number of 0
            // yields infinity, or NaN for the maximum sample itself.
            for (int i = 0; i < Member_Scale_Number; i++)
            {
                Sample_DB[i] = ((double)(maxValue - AllOfSample_DB[i])) / (double)Scale_Number;
            }
            TraceProcess tpm = new TraceProcess();
            tpm.Data_Points_Number = Data_Points_Number;
            tpm.Data_Points_Scale_Number = Data_Points_Scale_Number;
            tpm.Member_Scale_Number = Member_Scale_Number;
            tpm.Scale_Number = Scale_Number;
            tpm.XVal_Distance = Distance;
            // YVal_DB_No_Noise holds the raw samples converted to double, without scaling.
            tpm.YVal_DB_No_Noise = AllOfSample_DB;
            tpm.YVal_DB_No_Noise_Scale = Sample_DB;
            return tpm;
        }
        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        public Check_Sum Checksum()
        {
            // Only the tag offset is returned; no checksum is read or compared.
            Check_Sum csm = new Check_Sum();
            csm.Checksum_Index = Checksum_Index;
            return csm;
        }

        /// <summary>
        /// Reads the supplier strings one after another. Each one starts right after the previous
        /// string and its single zero terminator, so the +1 added at each step must stay in order.
        /// The seven strings are returned in the order they stand, the supplier first.
        /// </summary>
        public SupParams SupParam()
        {
            SupParams sp = new SupParams();
            // The +10 skips the SupParams tag and its zero byte. Each later offset adds the Length
            // of every earlier string plus one per terminator.
            string OT_ID = readString(SupParams_Index + 10);
            string SOR_VERSION = readString(SupParams_Index + OT_ID.Length + 11);
            string OT_TYPE = readString(SupParams_Index + OT_ID.Length + SOR_VERSION.Length + 12);
            string SN = readString(SupParams_Index + OT_ID.Length + SOR_VERSION.Length + OT_TYPE.Length + 13);
            string OTDR_NAME = readString(SupParams_Index + OT_ID.Length + SOR_VERSION.Length + OT_TYPE.Length + SN.Length + 14);
            string OPTIONS = readString(SupParams_Index + OT_ID.Length + SOR_VERSION.Length + OT_TYPE.Length + SN.Length + OTDR_NAME.Length + 15);
            string TEST_ID = readString(SupParams_Index + OT_ID.Length + SOR_VERSION.Length + OT_TYPE.Length + SN.Length + OTDR_NAME.Length + OPTIONS.Length + 16);
            // The property names do not follow the local variable names. Each string goes to the
            // property for its position, so position 1 is SupplierName and position 7 is other.
            sp.SupplierName = OT_ID;
            sp.MainFrameID = SOR_VERSION;
            sp.MainFrameSN = OT_TYPE;
            sp.OptlModeID = SN;
            sp.OptlModeSN = OTDR_NAME;
            sp.SoftwareRev = OPTIONS;
            sp.other = TEST_ID;
            return sp;
        }

        /// <summary>
        /// Returns the bytes from start up to the first zero byte, reading at most 32. If no zero
        /// occurs in that range, it returns all 32 bytes. The zero byte itself is not included. An
        /// index past the end of Buffer_Open throws IndexOutOfRangeException.
        /// </summary>
        private string readString(int start)
        {
            int i = 0;
            for (; i < 32; i++)
            {
                if (Buffer_Open[start + i] == 0x00)
                {
                    break;
                }
            }
            return Encoding.Default.GetString(Buffer_Open, start, i);
        }
        /// <summary>
        /// 专有数据读取增益系数
        /// </summary>
        /// <param name="OTDR_Version_For_Sor"></param>
        /// <param name="process"></param>
        /// <returns></returns>
        private Special_Proprietary Special_Proprietary(ushort OTDR_Version_For_Sor, TraceProcess process)
        {
            // Reads two cursor values from the UserName block by walking over its variable-length
            // sections, plus a third value for version 0xCE and later. For versions below 0xCC it
            // returns zeros with only the tag offset set.
            Special_Proprietary userName=new Special_Proprietary();
            if (OTDR_Version_For_Sor >= 0xCC)
            {
                int tem_End_UserName = UserName_Index + 9;
                byte[] temResult = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    temResult[j] = Buffer_Open[tem_End_UserName + (1 - j)];
                }
                string temStr = BitConverter.ToString(temResult, 0).Replace("-", "");
                ushort temLenthResult = ushort.Parse(temStr, System.Globalization.NumberStyles.HexNumber);

                int tem_End_Value = UserName_Index + 11;

                string tem_Value;
                byte[] tem_value = new byte[2];

                for (int j = 0; j < 2; j++)
                {
                    tem_value[j] = Buffer_Open[tem_End_Value + (1 - j)];
                }
                tem_Value = BitConverter.ToString(tem_value, 0).Replace("-", "");
                ushort Result_ = ushort.Parse(tem_Value, System.Globalization.NumberStyles.HexNumber);
                
                // Skips the array of 4-byte values that Key_Event reads as cumulative losses. With
                // a count of 3, the walk starts 25 bytes past the tag.
                int tem_Num_One = UserName_Index + 13 + 4 * temLenthResult;

                //累加发射端状态字节数 发射端状态字节数
                for (int n = 0; n < temLenthResult; n++)
                {
                    string tem_Num_Str_Two;
                    byte[] tem_Num_Two = new byte[4];
                    for (int j = 0; j < 4; j++)
                    {
                        tem_Num_Two[j] = Buffer_Open[tem_Num_One + (3 - j)];
                    }
                    tem_Num_Str_Two = BitConverter.ToString(tem_Num_Two, 0).Replace("-", "");
                    uint Result_Two = uint.Parse(tem_Num_Str_Two, System.Globalization.NumberStyles.HexNumber);
                    // Each section starts with a 4-byte element count followed by that many 4-byte
                    // values. A section with count 5 therefore advances the position by 24.
                    tem_Num_One = (int)(tem_Num_One + 4 + 4 * Result_Two);
                }
                int tem_Num_Byte_Two = tem_Num_One;
                //获取接收端状态字节数
                string tem_Num_Byte_Str_Two;
                byte[] tem_Num_Byte_Two_Two = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    tem_Num_Byte_Two_Two[j] = Buffer_Open[tem_Num_Byte_Two + (3 - j)];
                }
                tem_Num_Byte_Str_Two = BitConverter.ToString(tem_Num_Byte_Two_Two, 0).Replace("-", "");
                // This 4-byte count is followed by that many 10-byte entries. A count of 2 moves
                // the position 24 bytes past the start of the count.
                uint Result_One = uint.Parse(tem_Num_Byte_Str_Two, System.Globalization.NumberStyles.HexNumber);
                //跳过平滑字节数
                int tem_Num_Toal_One = (int)(tem_Num_Byte_Two + 4 + Result_One * 10);

                //探测端状态字节
                string tem_Num_Byte_Str_Total;
                byte[] tem_Num_Byte_Total = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    tem_Num_Byte_Total[j] = Buffer_Open[tem_Num_Toal_One + (1 - j)];
                }
                tem_Num_Byte_Str_Total = BitConverter.ToString(tem_Num_Byte_Total, 0).Replace("-", "");
                // A 2-byte count followed by that many 2-byte entries, so the skip below is 2 plus
                // twice the count.
                ushort Result_Total = ushort.Parse(tem_Num_Byte_Str_Total, System.Globalization.NumberStyles.HexNumber);
                //跳过分析参数字节数
                int tem_Num_One_M = (int)(tem_Num_Toal_One + 2 + Result_Total * 2);
                //指标A
                string tem_Num_Byte_Str_Total_M;
                byte[] tem_Num_Byte_Total_M = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    tem_Num_Byte_Total_M[j] = Buffer_Open[tem_Num_One_M + (3 - j)];
                }
                tem_Num_Byte_Str_Total_M = BitConverter.ToString(tem_Num_Byte_Total_M, 0).Replace("-", "");
                uint Result_Total_M =uint.Parse(tem_Num_Byte_Str_Total_M, System.Globalization.NumberStyles.HexNumber);
                //指标B


                int tem_Num_One_V = tem_Num_One_M + 4;
                byte[] tem_Num_Byte_Total_V = new byte[4];
                for (int j = 0; j < 4; j++)
                {
                    tem_Num_Byte_Total_V[j] = Buffer_Open[tem_Num_One_V + (3 - j)];
                }
                string tem_Num_Byte_Str_Total_V = BitConverter.ToString(tem_Num_Byte_Total_V, 0).Replace("-", "");
                uint Result_Total_V = uint.Parse(tem_Num_Byte_Str_Total_V, System.Globalization.NumberStyles.HexNumber);
                // A cursor larger than the trace's point count is set to 0; a cursor equal to the
                // count is kept.
                userName.CursorA = Result_Total_M;
                userName.CursorB = Result_Total_V;
                if (process.Data_Points_Number < userName.CursorA)
                    userName.CursorA = 0;
                if (process.Data_Points_Number < userName.CursorB)
                    userName.CursorB = 0;
                // The extra value sits right after cursor B and is read only for version 0xCE and
                // later. Otherwise Igac keeps its default of 0.
                if (OTDR_Version_For_Sor >= 0xCE)
                {
                    int tem_Num_One_U = tem_Num_One_V + 4;
                    byte[] tem_Num_Byte_Total_U = new byte[4];
                    for (int j = 0; j < 4; j++)
                    {
                        tem_Num_Byte_Total_U[j] = Buffer_Open[tem_Num_One_U + (3 - j)];
                    }
                    string tem_Num_Byte_Str_Total_U = BitConverter.ToString(tem_Num_Byte_Total_U, 0).Replace("-", "");
                    uint Result_Total_U = uint.Parse(tem_Num_Byte_Str_Total_U, System.Globalization.NumberStyles.HexNumber);
                    userName.Igac = Result_Total_U;
                }
            }
            // The tag offset is set for every version, including those below 0xCC.
            userName.UserMame_Index = UserName_Index;
            return userName;
        }
        /// <summary>
        /// The public setter lets callers override the completeness flag computed by the
        /// constructor.
        /// </summary>
        public bool IsRight
        {
            get { return isRight; }
            set { isRight = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

    }

    #endregion
    /// <summary>
    /// 校验的索引位置
    /// </summary>
    public class Check_Sum
    {
        /// <summary>
        /// Holds the Checksum tag offset copied by AnalysisUtil.Checksum; it is 0 when the tag was
        /// not found.
        /// </summary>
        private int _Checksum_Index=0;

        public int Checksum_Index
        {
            get { return _Checksum_Index; }
            set { _Checksum_Index = value; }
        }
    }
    /// <summary>
    /// 原始参数
    /// </summary>
    public class FixedParams
    {
        /// <summary>
        /// Values from Fixed_Parameters. Most are already scaled and formatted as text, using the
        /// current culture's decimal separator.
        /// </summary>
        private string _Pluse_Widths;//脉冲宽度

        public string Pluse_Widths
        {
            get { return _Pluse_Widths; }
            set { _Pluse_Widths = value; }
        }
        private string _Group_Index;//折射率

        public string Group_Index
        {
            get { return _Group_Index; }
            set { _Group_Index = value; }
        }
        private string _BlackScatter_Coefficient;//背向散射系数

        public string BlackScatter_Coefficient
        {
            get { return _BlackScatter_Coefficient; }
            set { _BlackScatter_Coefficient = value; }
        }

        private string _Averaging_Time;//平均时间

        public string Averaging_Time
        {
            get { return _Averaging_Time; }
            set { _Averaging_Time = value; }
        }
        private string _Acquisition_Range_Distance;//量程

        public string Acquisition_Range_Distance
        {
            get { return _Acquisition_Range_Distance; }
            set { _Acquisition_Range_Distance = value; }
        }
        private string _Loss_Threshold;//损耗门限

        public string Loss_Threshold
        {
            get { return _Loss_Threshold; }
            set { _Loss_Threshold = value; }
        }
        private string _Reflectance_Threshold;//反射门限

        public string Reflectance_Threshold
        {
            get { return _Reflectance_Threshold; }
            set { _Reflectance_Threshold = value; }
        }
        private string _End_Of_Fiber_Threshold;//光纤终点门限

        public string End_Of_Fiber_Threshold
        {
            get { return _End_Of_Fiber_Threshold; }
            set { _End_Of_Fiber_Threshold = value; }
        }
        private string _Date_Time;//采用时间

        public string Date_Time
        {
            get { return _Date_Time; }
            set { _Date_Time = value; }
        }

        private decimal _Data_Spacing;//点采样率

        public decimal Data_Spacing
        {
            get { return _Data_Spacing; }
            set { _Data_Spacing = value; }
        }
        private decimal _Group_Index_Coverted;//折射率内部存储转换值

        public decimal Group_Index_Coverted
        {
            get { return _Group_Index_Coverted; }
            set { _Group_Index_Coverted = value; }
        }

        /// <summary>
        /// Set by Fixed_Parameters for versions 0xC8, 0xC9 and 0xCB.
        /// </summary>
        private bool _IsoldVersion = false;//是否旧版本

        public bool IsoldVersion
        {
            get { return _IsoldVersion; }
            set { _IsoldVersion = value; }
        }
    }
    /// <summary>
    /// General_Parameters 获取波长 下标 + 18长度为2 短整形
    /// </summary>
    public class General_Params
    {
        /// <summary>
        /// Set only by General_Parameters, as the text of a signed 2-byte value.
        /// </summary>
        private string _Nominal_Wavelength;

        public string Nominal_Wavelength
        {
            get { return _Nominal_Wavelength; }
            set { _Nominal_Wavelength = value; }
        }
    }
    /// <summary>
    /// 关键事件
    /// </summary>
    public class KeyEvent : IComparable<KeyEvent>
    {
        /// <summary>
        /// One key-event record from Key_Event. CompareTo orders records by distance ascending, and
        /// null sorts before every record.
        /// </summary>
        private short _Num;//编号

        public short Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        private ushort _End_Event;//结束标记

        public ushort End_Event
        {
            get { return _End_Event; }
            set { _End_Event = value; }
        }
        /// <summary>
        /// Taken from the UserName block rather than the event record. It is 0 when that block's
        /// leading value is 0x20.
        /// </summary>
        private int _Key_Event_CumuLoss;//累计损耗

        public int Key_Event_CumuLoss
        {
            get { return _Key_Event_CumuLoss; }
            set { _Key_Event_CumuLoss = value; }
        }
        private string _Key_Event_Member_Type;//事件类型

        public string Key_Event_Member_Type
        {
            get { return _Key_Event_Member_Type; }
            set { _Key_Event_Member_Type = value; }
        }
        private short _Key_Event_Member_Index;//连接损耗系数索引

        public short Key_Event_Member_Index
        {
            get { return _Key_Event_Member_Index; }
            set { _Key_Event_Member_Index = value; }
        }
        private int _Key_Event_Member_Distance;//距离

        public int Key_Event_Member_Distance
        {
            get { return _Key_Event_Member_Distance; }
            set { _Key_Event_Member_Distance = value; }
        }
        private short _Key_Event_Member_Attenuation_Coefficient;//衰减系数

        public short Key_Event_Member_Attenuation_Coefficient
        {
            get { return _Key_Event_Member_Attenuation_Coefficient; }
            set { _Key_Event_Member_Attenuation_Coefficient = value; }
        }
        private short _Key_Event_Member_Loss;//事件段损耗

        public short Key_Event_Member_Loss
        {
            get { return _Key_Event_Member_Loss; }
            set { _Key_Event_Member_Loss = value; }
        }
        private int _Key_Event_Member_Reflectance;//反射水平

        public int Key_Event_Member_Reflectance
        {
            get { return _Key_Event_Member_Reflectance; }
            set { _Key_Event_Member_Reflectance = value; }
        }

        public int CompareTo(KeyEvent other)
        {
            if (other == null)
            {
                return 1;
            }
            return this.Key_Event_Member_Distance.CompareTo(other.Key_Event_Member_Distance);
        }
    }
    /// <summary>
    /// 关键事件列表
    /// </summary>
    public class KeyEventList
    {
        /// <summary>
        /// Bundles the decoded events with the block offsets and the proprietary cursor data
        /// gathered by Key_Event.
        /// </summary>
        private List<KeyEvent> _EventList;

        public List<KeyEvent> EventList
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
        private Special_Proprietary _USER_NAME;

        public Special_Proprietary USER_NAME
        {
            get { return _USER_NAME; }
            set { _USER_NAME = value; }
        }
    }
    /// <summary>
    /// 链路参数
    /// </summary>
    public class LinkParams
    {
        /// <summary>
        /// Holds only the LnkParams tag offset.
        /// </summary>
        private int _Linker_Parameters_Index;

        public int Linker_Parameters_Index
        {
            get { return _Linker_Parameters_Index; }
            set { _Linker_Parameters_Index = value; }
        }
    }
    /// <summary>
    /// Cursor and Igac values from the proprietary walk. All three stay 0 when the version is below
    /// 0xCC, and Igac also stays 0 below 0xCE.
    /// </summary>
    public class Special_Proprietary
    {
        private uint cursorA = 0;
        private uint cursorB = 0;
        private uint igac = 0;
        private int userMame_Index;
        public int UserMame_Index
        {
            get { return userMame_Index; }
            set { userMame_Index = value; }
        }

        public uint CursorA
        {
            get { return cursorA; }
            set { cursorA = value; }
        }

        public uint CursorB
        {
            get { return cursorB; }
            set { cursorB = value; }
        }

        public uint Igac
        {
            get { return igac; }
            set { igac = value; }
        }
    }

}
