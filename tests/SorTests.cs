/*
 * Checks two SOR readers against files from SorFile. SorDeliver.ReadSor and WriteSor fill a scan
 * result, arrays and header data, while AnalysisUtil returns each block's values, mostly as
 * strings. The first test ties the readers together field by field. The others cover the version
 * window, missing and cut files, a write-then-read round trip, deep copies in Fiber.SorData, and
 * AnalysisUtil's rules per version. AnalysisUtil is called in a fixed order: GetOTDR_Version, then
 * Fixed_Parameters with that version, Trace_Process with those parameters, and Key_Event with the
 * version and trace.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using analysis;
using SorInternal;
using Xunit;

namespace zentador.Tests
{
    public class SorTests
    {
        /// <summary>
        /// The SorDeliver is returned even when reading fails, so tests can inspect what it holds;
        /// message starts as null and stays null on success.
        /// </summary>
        static SorDeliver Read(string path, out bool ok, out string message)
        {
            var sor = new SorDeliver("CALVEBEX");
            message = null;
            ok = SorDeliver.ReadSor(path, sor, ref message);
            return sor;
        }

        /// <summary>
        /// Always saves as t.sor, replacing any earlier file of that name in the folder.
        /// </summary>
        static AnalysisUtil Analyse(SorFile file, TempFolder dir)
        {
            return new AnalysisUtil(file.Save(dir.Path, "t.sor"));
        }

        [Fact]
        public void ReadSorGivesTheFileAsTheProjectsReaderSeesIt()
        {
            using (var dir = new TempFolder())
            {
                string path = new SorFile().Save(dir.Path, "t.sor");
                var sor = Read(path, out bool ok, out string message);
                Assert.True(ok, message);

                var util = new AnalysisUtil(path);
                ushort version = util.GetOTDR_Version();
                FixedParams fp = util.Fixed_Parameters(version);
                TraceProcess trace = util.Trace_Process(fp);
                SorDeliver.ScanResult sr = sor.sr;
                // 205 is the default Version 0xCD.
                Assert.Equal(205, sor.ad.sorVersion);
                Assert.Equal("ACME", Encoding.ASCII.GetString(sor.ad.sFactoryName).TrimEnd('\0'));
                Assert.Equal(util.General_Parameters().Nominal_Wavelength, sr.iWL.ToString());
                Assert.Equal(fp.Pluse_Widths, sr.iPW.ToString());
                Assert.Equal(fp.Averaging_Time, sr.iAT.ToString());
                Assert.Equal(fp.Acquisition_Range_Distance, sr.iRD.ToString());
                Assert.Equal(fp.Date_Time, sr.iSORTime.ToString());
                Assert.Equal((double)fp.Group_Index_Coverted, sr.fIOR, 5);
                // SorDeliver keeps backscatter and reflectance threshold with the opposite sign to
                // AnalysisUtil's strings; loss and end thresholds keep the same sign.
                Assert.Equal(double.Parse(fp.BlackScatter_Coefficient), -sr.fBC, 5);
                Assert.Equal(double.Parse(fp.Reflectance_Threshold), -sr.fRT, 5);
                Assert.Equal(double.Parse(fp.Loss_Threshold), sr.fLT, 5);
                Assert.Equal(double.Parse(fp.End_Of_Fiber_Threshold), sr.fET, 5);
                Assert.Equal(trace.YVal_DB_No_Noise_Scale, sor.dBArray);
                Assert.Equal(trace.XVal_Distance.Length, sor.DistanceArray.Length);
                for (int i = 0; i < sor.DistanceArray.Length; i++)
                    Assert.Equal(trace.XVal_Distance[i], sor.DistanceArray[i], 1e-8);

                Assert.Equal(3, sr.cKEN);
                Assert.Equal(new[] { SorDeliver.EventType.eKEStart, SorDeliver.EventType.eKEAttn, SorDeliver.EventType.eKEEnd }, sr.aKE.Take(3).Select(e => e.eType).ToArray());
                // Each index is one fifth of the written event time: 0, 250/5=50, 750/5=150.
                Assert.Equal(new uint[] { 0, 50, 150 }, sr.aKE.Take(3).Select(e => e.iSLI));
                Assert.Equal(new[] { 0, 120, 500 }, sr.aKE.Take(3).Select(e => e.iEL));
                Assert.Equal(new[] { -45000, 0, -30000 }, sr.aKE.Take(3).Select(e => e.iER));
                Assert.Equal(new[] { 0, 350, 340 }, sr.aKE.Take(3).Select(e => e.iAC));
                Assert.Equal(new[] { 0, 120, 620 }, sr.aKE.Take(3).Select(e => e.iCL));
                // Cursor A and B come from the UserName block's 10 and 60.
                Assert.Equal(10, sor.ad.markAIndex);
                Assert.Equal(60, sor.ad.markBIndex);
            }
        }

        /// <summary>
        /// For the default supplier, 200 and 300 are refused and 201 is accepted; with either of
        /// the other supplier strings, 300 is accepted.
        /// </summary>
        [Theory]
        [InlineData(200, "ACME", "version error")]
        [InlineData(300, "ACME", "version error")]
        [InlineData(201, "ACME", null)]
        [InlineData(300, "HUAWEI   ", null)]
        [InlineData(300, "ExfoNewProprietaryBlock 01", null)]
        public void ReadSorKeepsTheVersionWindowForOtherSuppliers(int version, string supplier, string error)
        {
            using (var dir = new TempFolder())
            {
                Read(new SorFile { Version = (ushort)version, Supplier = supplier }.Save(dir.Path, "t.sor"), out bool ok, out string message);
                // ok is true exactly when no error is expected.
                Assert.Equal(error == null, ok);
                Assert.Equal(error, message);
            }
        }

        [Fact]
        public void ReadSorAnswersFalseForAMissingOrBrokenFile()
        {
            using (var dir = new TempFolder())
            {
                Read(Path.Combine(dir.Path, "none.sor"), out bool ok, out string _);
                Assert.False(ok);
                // Only the first 300 bytes: the read fails and iTDN stays 0.
                File.WriteAllBytes(Path.Combine(dir.Path, "cut.sor"), new SorFile().Build().Take(300).ToArray());
                var sor = Read(Path.Combine(dir.Path, "cut.sor"), out ok, out string _);
                Assert.False(ok);
                Assert.Equal(0u, sor.sr.iTDN);
            }
        }

        [Fact]
        public void WriteSorWritesATraceThatReadsBackTheSame()
        {
            using (var dir = new TempFolder())
            {
                var sor = Read(new SorFile().Save(dir.Path, "t.sor"), out bool ok, out string message);
                string copy = Path.Combine(dir.Path, "copy.sor");
                Assert.True(SorDeliver.WriteSor(copy, sor, ref message), message);

                var back = Read(copy, out ok, out message);
                Assert.True(ok, message);
                Assert.Equal(sor.dBArray, back.dBArray);
                Assert.Equal(sor.DistanceArray, back.DistanceArray);
                Assert.Equal(sor.ad.sFactoryName, back.ad.sFactoryName);
                Assert.Equal(sor.ad.markBIndex, back.ad.markBIndex);
                // Anonymous types compare by value, so one Equal checks all these scan fields at
                // once.
                Assert.Equal(new { sor.sr.iWL, sor.sr.iPW, sor.sr.iAT, sor.sr.iRD, sor.sr.iSORTime, sor.sr.fIOR, sor.sr.fBC, sor.sr.fRT, sor.sr.fET, sor.sr.cKEN, sor.sr.iGAC },
                    new { back.sr.iWL, back.sr.iPW, back.sr.iAT, back.sr.iRD, back.sr.iSORTime, back.sr.fIOR, back.sr.fBC, back.sr.fRT, back.sr.fET, back.sr.cKEN, back.sr.iGAC });
                Assert.Equal(sor.sr.aKE.Take(3).Select(e => new { e.eType, e.iSLI, e.iEL, e.iER, e.iAC, e.iCL }),
                    back.sr.aKE.Take(3).Select(e => new { e.eType, e.iSLI, e.iEL, e.iER, e.iAC, e.iCL }));

                var util = new AnalysisUtil(copy);
                Assert.True(util.IsRight);
                // AnalysisUtil must also accept the written copy and find its three key events.
                Assert.Equal(3, util.Key_Event(util.GetOTDR_Version(), util.Trace_Process(util.Fixed_Parameters(util.GetOTDR_Version()))).EventList.Count);
                // A path inside a missing folder makes WriteSor answer false.
                Assert.False(SorDeliver.WriteSor(Path.Combine(dir.Path, "no", "such.sor"), sor, ref message));
            }
        }

        [Fact]
        public void CopiesAreIndependent()
        {
            using (var dir = new TempFolder())
            {
                var data = new Fiber.SorData { FilePath = new SorFile().Save(dir.Path, "t.sor"), FileName = "t.sor" };
                string message = null;
                // Reads straight into data.sorDeliver.
                Assert.True(SorDeliver.ReadSor(data.FilePath, data.sorDeliver, ref message));

                // Changing an array element, a key event and a name byte in the copy must leave
                // the original's 120 and 'A' untouched, so Copy duplicates each nested part.
                Fiber.SorData copy = data.Copy();
                copy.sorDeliver.dBArray[5] = 99;
                copy.sorDeliver.sr.aKE[1].iEL = 7;
                copy.sorDeliver.ad.sFactoryName[0] = 0;

                Assert.Equal("t.sor", copy.FileName);
                Assert.NotEqual(99, data.sorDeliver.dBArray[5]);
                Assert.Equal(120, data.sorDeliver.sr.aKE[1].iEL);
                Assert.Equal((byte)'A', data.sorDeliver.ad.sFactoryName[0]);
            }
        }

        [Fact]
        public void AnalysisUtilReadsEveryBlock()
        {
            using (var dir = new TempFolder())
            {
                // 0xCE is a version under which Igac reads back as written, unlike 0xCD below.
                var util = Analyse(new SorFile { Version = 0xCE }, dir);
                Assert.True(util.IsRight);
                ushort version = util.GetOTDR_Version();
                Assert.Equal(0xCE, version);
                FixedParams fp = util.Fixed_Parameters(version);
                // Scaled strings: 146770 gives "1.4677", -800 gives "-80", 50 gives "0.05", 40000
                // gives "-40" and 3000 gives "3".
                Assert.Equal(new[] { "100", "1.4677", "-80", "30", "5000", "0.05", "-40", "3", "1700000000" },
                    new[] { fp.Pluse_Widths, fp.Group_Index, fp.BlackScatter_Coefficient, fp.Averaging_Time, fp.Acquisition_Range_Distance, fp.Loss_Threshold, fp.Reflectance_Threshold, fp.End_Of_Fiber_Threshold, fp.Date_Time });
                Assert.Equal("1550", util.General_Parameters().Nominal_Wavelength);
                TraceProcess trace = util.Trace_Process(fp);
                Assert.Equal(200, trace.Member_Scale_Number);
                // (60000 - 58010) / Scale 1000 = 1.99 at the last sample.
                Assert.Equal(1.99, trace.YVal_DB_No_Noise_Scale[199], 6);
                Assert.Equal(199 * 1.0213e-4, trace.XVal_Distance[199], 8);

                KeyEventList events = util.Key_Event(version, trace);
                Assert.Equal(new[] { 0, 120, 620 }, events.EventList.Select(e => e.Key_Event_CumuLoss));
                Assert.Equal(new[] { 0, 250, 750 }, events.EventList.Select(e => e.Key_Event_Member_Distance));
                Assert.Equal("1E9999", events.EventList[2].Key_Event_Member_Type);
                Assert.Equal(2, events.End_Event);
                Assert.Equal(new uint[] { 10, 60, 7 }, new[] { events.USER_NAME.CursorA, events.USER_NAME.CursorB, events.USER_NAME.Igac });
                // Cksum follows LnkParams in the block order, so its index is larger.
                Assert.True(util.Checksum().Checksum_Index > util.Link_Parameters().Linker_Parameters_Index);

                SupParams sp = util.SupParam();
                Assert.Equal(new[] { "ACME", "OTDR-1", "SN1", "MOD-1", "MSN1", "1.0", "none" },
                    new[] { sp.SupplierName, sp.MainFrameID, sp.MainFrameSN, sp.OptlModeID, sp.OptlModeSN, sp.SoftwareRev, sp.other });
            }
        }

        [Fact]
        public void AnalysisUtilChecksTheFile()
        {
            using (var dir = new TempFolder())
            {
                // A file with no LnkParams block fails the check.
                Assert.False(Analyse(new SorFile { Omit = "LnkParams" }, dir).IsRight);
                // Another reader that lets others only read, as with a read-only file.
                string held = new SorFile().Save(dir.Path, "held.sor");
                // The file stays open for reading by another handle while AnalysisUtil opens it.
                using (File.OpenRead(held))
                    Assert.True(new AnalysisUtil(held).IsRight);
                // DataPts claims 5000 points but holds 200, so Trace_Process throws
                // InvalidDataException.
                var util = Analyse(new SorFile { PointCount = 5000 }, dir);
                Assert.Throws<InvalidDataException>(() => util.Trace_Process(util.Fixed_Parameters(util.GetOTDR_Version())));
            }
        }

        [Fact]
        public void AnalysisUtilTakesThePointsOfTheRangeOf037Km()
        {
            using (var dir = new TempFolder())
            {
                // A range of 370 is reported as "0.37"; of 5000 zero samples, only the 3622 up to
                // that distance are kept, the last at about 0.37.
                var util = Analyse(new SorFile { Range = 370, Points = new ushort[5000] }, dir);
                FixedParams fp = util.Fixed_Parameters(util.GetOTDR_Version());
                Assert.Equal("0.37", fp.Acquisition_Range_Distance);
                TraceProcess trace = util.Trace_Process(fp);
                Assert.Equal(3622, trace.Member_Scale_Number);
                Assert.Equal(0.37, trace.XVal_Distance[3621], 3);
            }
        }

        [Fact]
        public void AnalysisUtilFollowsTheVersionRules()
        {
            using (var dir = new TempFolder())
            {
                Func<SorFile, KeyEventList> events = f =>
                {
                    var util = Analyse(f, dir);
                    ushort v = util.GetOTDR_Version();
                    return util.Key_Event(v, util.Trace_Process(util.Fixed_Parameters(v)));
                };
                // With 0x20 in place of the event count and version 0xCB, End_Event is 0 and every
                // cumulative loss is 0.
                KeyEventList noCumulative = events(new SorFile { NoCumulative = true, Version = 0xCB });
                Assert.Equal(0, noCumulative.End_Event);
                Assert.All(noCumulative.EventList, e => Assert.Equal(0, e.Key_Event_CumuLoss));

                // With 200 points, a CursorA of 201 reads as 0, while a CursorB of 200 is kept.
                KeyEventList beyond = events(new SorFile { CursorA = 201, CursorB = 200 });
                Assert.Equal(0u, beyond.USER_NAME.CursorA);
                Assert.Equal(200u, beyond.USER_NAME.CursorB);

                // Igac 7 reads as 0 under 0xCD, and CursorB 60 reads as 0 under 0xCB.
                Assert.Equal(0u, events(new SorFile { Version = 0xCD }).USER_NAME.Igac);
                Assert.Equal(0u, events(new SorFile { Version = 0xCB }).USER_NAME.CursorB);

                var old = Analyse(new SorFile { Version = 0xC8 }, dir);
                // Version 0xC8 reports the written 40000 threshold as "-41" and flags the
                // parameters as old.
                Assert.Equal("-41", old.Fixed_Parameters(0xC8).Reflectance_Threshold);
                Assert.True(old.Fixed_Parameters(0xC8).IsoldVersion);
            }
        }
    }
}
