/*
 * Wraps a native SOR reader and writer behind a managed object that holds one trace. The
 * constructor checks an id string and allocates two fixed-size sample buffers. ReadSor passes the
 * path, both structs and both buffers to the native readSor, checks the factory name or version,
 * and derives per-point dB and distance arrays. WriteSor passes the same structs and buffers to
 * writeSor. Copy duplicates the structs through a serializer round trip and the buffers by array
 * copies, while the nested structs are laid out byte for byte for the native side.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SorInternal
{
    public class SorDeliver
    {
        /// <summary>
        /// Filled only by ReadSor, with one entry per trace point: the raw dBData value divided by
        /// 1000.
        /// </summary>
        public double[] dBArray;
        /// <summary>
        /// Filled only by ReadSor, where entry i is fDPS times i divided by 1000.
        /// </summary>
        public double[] DistanceArray;
        /// <summary>
        /// Native sample buffer of OTDR_MAX_DATA_LEN entries. The native reader writes into it and
        /// the writer reads from it, so its length must stay at that size.
        /// </summary>
        public uint[] dBData;

        public AdditionalParam ad;
        public ScanResult sr;

        const string USER_ID = "CALVEBEX";
        /// <summary>
        /// Compared with the factory name rendered as uppercase hex without separators, and a match
        /// skips the version range check in ReadSor.
        /// </summary>
        const string Wawey_ID = "4855415745492020200000000000000000000000000000000000000000000000";
        const string Exfo_ID = "4578666F4E657750726F7072696574617279426C6F636B203031000000000000";
        const int MAX_Event_POS = 50;
        /// <summary>
        /// 1 &lt;&lt; 18 is 262144, the length of both native buffers.
        /// </summary>
        const long OTDR_MAX_DATA_LEN = 1 << 18;
        /// <summary>
        /// Second native buffer, allocated and passed like dBData but never converted to managed
        /// values here.
        /// </summary>
        private uint[] volData;
        const double CSPEED = 2.9979245;

        /// <summary>
        /// ReadSor
        /// </summary>
        [DllImport("SorApi.dll", EntryPoint = "readSor", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]

        extern static private void ReadSorFile(System.IntPtr filePath, ref ScanResult sr, ref AdditionalParam ad, uint[] dbData, uint[] volData);

        /// <summary>
        /// WriteSor
        /// </summary>
        [DllImport("SorApi.dll", EntryPoint = "writeSor", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        extern static private bool WriteSorFile(System.IntPtr filePath, ref ScanResult sr, ref AdditionalParam ad, uint[] dbData, uint[] volData);

        /// <summary>
        /// Throws unless id equals USER_ID, so every instance, including those made by Copy, passes
        /// this check before its buffers are allocated.
        /// </summary>
        public SorDeliver(string id)
        {
            if (id != USER_ID)
            {
                throw new Exception("id is incorrect");
            }
            sr = new ScanResult();
            ad = new AdditionalParam();

            dBData = new uint[OTDR_MAX_DATA_LEN];
            volData = new uint[OTDR_MAX_DATA_LEN];

        }

        /// <summary>
        /// Expects dBArray and DistanceArray to be set, as ReadSor does. The buffers are copied
        /// into the new instance's own arrays, so later reads into either object leave the other
        /// unchanged.
        /// </summary>
        public SorDeliver Copy()
        {
            var c = new SorDeliver(USER_ID);

            c.sr = DeepClone<ScanResult>(this.sr);
            c.ad = DeepClone<AdditionalParam>(this.ad);

            dBData.CopyTo(c.dBData, 0);
            volData.CopyTo(c.volData, 0);
            c.dBArray = new double[dBArray.Length];
            this.dBArray.CopyTo(c.dBArray, 0);
            c.DistanceArray = new double[DistanceArray.Length];
            this.DistanceArray.CopyTo(c.DistanceArray, 0);

            return c;
        }

        /// <summary>
        /// Serializes to memory and reads the result back, so the embedded arrays in the copy, such
        /// as events and names, are new objects rather than shared references.
        /// </summary>
        private static T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, obj);
                // Rewinds the stream so ReadObject starts at the data just written.
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }

        #region About Reading and writing
        /// <summary>
        /// Returns false with errorMessage set on any exception or version failure, and by then the
        /// structs and buffers in sorData may already be overwritten.
        /// </summary>
        public static bool ReadSor(string path, SorDeliver sorData, ref string errorMessage)
        {
            System.IntPtr pathPtr = System.IntPtr.Zero;
            try
            {
                pathPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(path);
                ReadSorFile(pathPtr, ref sorData.sr, ref sorData.ad, sorData.dBData, sorData.volData);
                sorData.sr.MapRevisionNo = (ushort)sorData.ad.sorVersion;
                // BitConverter gives text like "AB-CD-…", so removing the dashes yields 64 hex
                // digits for the 32 name bytes, the same form as the two ids.
                string factoryName = System.BitConverter.ToString(sorData.ad.sFactoryName).Replace("-", "");
                if (factoryName != Wawey_ID && factoryName != Exfo_ID)
                {
                    // For any other factory name only versions 201 through 299 pass, so 200 and
                    // 300 both fail.
                    if (sorData.ad.sorVersion <= 200 || sorData.ad.sorVersion > 299)
                    {
                        errorMessage = "version error";
                        return false;
                    }
                }
                // iTDN sets the point count. For example, a dBData value of 12345 gives 12.345,
                // and fDPS 2.5 at i 400 gives 1.0.
                sorData.dBArray = new double[sorData.sr.iTDN];
                sorData.DistanceArray = new double[sorData.sr.iTDN];
                for (int i = 0; i < sorData.sr.iTDN; i++)
                {
                    sorData.dBArray[i] = sorData.dBData[i] / 1000.0;
                    sorData.DistanceArray[i] = sorData.sr.fDPS * i / 1000.0;
                }
            }
            catch (Exception d)
            {
                errorMessage = d.ToString();
                return false;
            }
            finally
            {
                // The native copy of the path is freed once the call is done with it.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pathPtr);
            }
            return true;
        }
        /// <summary>
        /// Returns false without touching errorMessage when the native writer reports failure, and
        /// with errorMessage set when an exception is thrown.
        /// </summary>
        public static bool WriteSor(string path, SorDeliver sorData, ref string errorMessage)
        {
            System.IntPtr pathPtr = System.IntPtr.Zero;
            try
            {
                pathPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(path);
                // The native writer answers false when the file can't be written.
                if (!WriteSorFile(pathPtr, ref sorData.sr, ref sorData.ad, sorData.dBData, sorData.volData))
                    return false;
            }
            catch (Exception d)
            {
                errorMessage = d.ToString();
                return false;
            }
            finally
            {
                // The native copy of the path is freed once the call is done with it.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pathPtr);
            }
            return true;
        }
        #endregion


        #region used struct and enum
        /// <summary>
        /// Values are numbered from 0 in declaration order and stored as Event.eType, so reordering
        /// them changes the codes exchanged with the native side.
        /// </summary>
        public enum EventType
        {
            eKEStart,//开始
            eKEEnd,//结束
            eKEAttn,//坡
            eKEGain,//放大器
            eKEReflect,//反射
            eKEMShape,//宽开关阈值1.5dB 大开阈值10dB
            eKEGhost,//鬼影
            eKENotSure,//不确定
            eKEMacroBending
        }

        /// <summary>
        /// Pack = 1 and the field order must match the native struct, because with no padding any
        /// change of a field type or position shifts every later field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        [Serializable]
        public struct ScanResult
        {
            public uint iRD;
            public uint iWL;
            public uint iPW;
            public uint iAT;	
            public uint iTDN;
            public uint iBasePower;
            public uint iSORTime;//time of sor file
            public ushort MapRevisionNo;
            public float fIOR;
            public float fBC;
            public float fLT;
            public float fRT;
            public float fET;
            public float fDPS;
            public byte cLC;
            public byte cUD;
            public byte cKEN;
            public byte cKEEI;

            public int iTL;
            public int iGAC;
            public uint iFL;
            public int pDA;
            public uint iEIM;
            /// <summary>
            /// Always marshaled as MAX_Event_POS (50) inline entries, whatever cKEN holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_Event_POS)]
            public Event[] aKE;
            public int Ghost_Event_Number;//鬼影数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_Event_POS)]
            public uint[] Ghost_Event_Start_Index;//鬼影对应的start事件
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_Event_POS)]
            public byte[] Ghost_Type;//鬼影类型
            public short iSample;
            public uint iNPP;
            public int iPKpow;
            public uint iIDN;
            /*o3Data*/
            public uint iInjectIndex;
            public uint iReceiveIndex;
            public uint iNoiseLevel;//dB
            public FilterInfo mFilterInfo;


            public byte cUT;
            public float fRTLossMax;
            public float fLTMax;
            public float fRTMax;
            public float fTLoss;

            public float fTORL;
            public float fTORLValue;
        }

        /// <summary>
        /// Packed with no padding, so each byte field sits directly before the int that follows it.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct FilterInfo
        {
            public byte cFilterType;			///< the filter type			0: Wavelet; 1:Average; 2:low Pass
            public byte cWaveletBasis;		///< wavelet base;0: harr;1:fraction sampling;2:smlet
            public int iDestLevel;			///< how many times,this filter
            public int iSpin;					///< Fraction Shift or Fraction Rank
            public byte cLPType;				///< Low Pass Filter Type:	1.
            public int iCutoffFre;			///< Cutoff Frequency 1~20000 ;0 meaning not valid
            public Double Q;			///< The Q Factor -0.707 ~ 0
            public Double R;			///< The R Parameter -0.707 ~ 0.707

        };

        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct Event
        {
            public EventType eType;
            public uint iSLI;
            public uint iELI;
            public int iEL;
            public int iER;
            public int iAC;
            public int iCL;
            /**POS1链接器预留部分(2)四个数据**/
            public int Posi_Tread_Number;
            /// <summary>
            /// Fixed at 25 inline ints, so each Event occupies 132 bytes: eight 4-byte fields plus
            /// 100 bytes for this array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public int[] Tread_Location;
        }

        /// <summary>
        /// sorVersion is copied into ScanResult.MapRevisionNo after reading, and sFactoryName
        /// decides whether the version range check applies.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct AdditionalParam
        {
            public int markAIndex;
            public int markBIndex;
            public int invalidDataNum;
            public int sorVersion;
            //KGGF Library Log info
            public int pKpow; //KGGF Library Log Power
            public int iTemperatue;//KGGF Library Log Temp
            public int iSample;//KGGF Library Log Sample
            public int iNPP;//KGGF Library Log NPP
            //Factory info
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sFactoryName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sModuleVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sAlgVersion;
        }
        #endregion
    }
}
