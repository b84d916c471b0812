/*
 * Builds synthetic SOR trace files, gives each test its own temporary folder, and drives the
 * report window Form3 through reflection on its non-public fields and methods. Tests change
 * SorFile's public fields before calling Build or Save. Build writes a map of block names first,
 * then each block's body in the same order, leaving out the block named in Omit. Window either
 * opens a new Form3 after setting the static language, or wraps a form that is already open. Its
 * Answer timers close the modal dialogs a click would otherwise block on. Parallel runs are off
 * because tests share that static language, Application.OpenForms and UI-thread timers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zentador.Tests
{
    /// <summary>
    /// Writes a small SOR file byte by byte in the layout the project's reader expects.
    /// </summary>
    public class SorFile
    {
        /// <summary>
        /// One key event: every field except Cumulative goes into KeyEvents, and Cumulative goes
        /// into UserName.
        /// </summary>
        public class Ev
        {
            public int Time, Reflectance, Cumulative;
            public short Attenuation, Loss;
            /// <summary>
            /// Written as raw ASCII with no terminator, so its length sets the record size; each
            /// default has six characters.
            /// </summary>
            public string Code = "0F9999";
        }

        /// <summary>
        /// Written right after "Map" as a little-endian ushort; 0xCD is 205, the sorVersion the
        /// reader reports.
        /// </summary>
        public ushort Version = 0xCD;
        public string Supplier = "ACME";
        /// <summary>
        /// Follow Supplier in SupParams, each null-terminated; AnalysisUtil maps them in order to
        /// main frame id and serial, module id and serial, software revision and other.
        /// </summary>
        public string[] Strings = { "OTDR-1", "SN1", "MOD-1", "MSN1", "1.0", "none" };
        public uint Time = 1700000000;
        public ushort PulseWidth = 100, AveragingTime = 30, Wavelength = 1550;
        /// <summary>
        /// The reader shows GroupIndex 146770 as "1.4677".
        /// </summary>
        public int Spacing = 50000, GroupIndex = 146770, Range = 5000;
        /// <summary>
        /// AnalysisUtil reports -800 as "-80".
        /// </summary>
        public short Backscatter = -800;
        /// <summary>
        /// AnalysisUtil reports these as "0.05", "-40" and "3".
        /// </summary>
        public ushort LossThreshold = 50, ReflectanceThreshold = 40000, EndThreshold = 3000;
        /// <summary>
        /// 200 samples falling by 10 from 60000; the last is 58010, which with Scale 1000 reads as
        /// 1.99 at index 199.
        /// </summary>
        public ushort[] Points = Enumerable.Range(0, 200).Select(i => (ushort)(60000 - 10 * i)).ToArray();
        public ushort Scale = 1000;
        /// <summary>
        /// When set, replaces only the count written in DataPts; the samples written still come
        /// from Points.
        /// </summary>
        public int? PointCount;
        /// <summary>
        /// Start, middle and end events; each Cumulative is the running sum of Loss: 0, 0+120,
        /// 120+500=620.
        /// </summary>
        public List<Ev> Events = new List<Ev>
        {
            new Ev { Time = 0, Loss = 0, Reflectance = -45000, Code = "1F9999", Cumulative = 0 },
            new Ev { Time = 250, Loss = 120, Attenuation = 350, Reflectance = 0, Cumulative = 120 },
            new Ev { Time = 750, Loss = 500, Attenuation = 340, Reflectance = -30000, Code = "1E9999", Cumulative = 620 },
        };
        /// <summary>
        /// When true, UserName starts with 0x20 instead of the event count.
        /// </summary>
        public bool NoCumulative;
        public ushort EndEvent = 2;
        public uint CursorA = 10, CursorB = 60, Igac = 7;
        /// <summary>
        /// Name of a block to leave out of both the map and the bodies; the default matches no name
        /// in Blocks.
        /// </summary>
        public string Omit = "";

        /// <summary>
        /// Sets the order of both the map list and the block bodies.
        /// </summary>
        static readonly string[] Blocks = { "GenParams", "SupParams", "FxdParams", "KeyEvents", "UserName", "LnkParams", "DataPts", "Cksum" };

        public byte[] Build()
        {
            var o = new MemoryStream();
            var w = new BinaryWriter(o);
            // Every name and text field is written as ASCII followed by one zero byte.
            Action<string> str = s => { w.Write(Encoding.ASCII.GetBytes(s)); w.Write((byte)0); };
            str("Map");
            w.Write(Version);
            // The map holds names only, with no sizes or offsets.
            foreach (string b in Blocks.Where(b => b != Omit))
                str(b);
            foreach (string b in Blocks.Where(b => b != Omit))
            {
                long start = o.Position;
                // Each body starts with its own name.
                str(b);
                switch (b)
                {
                    case "GenParams":
                        w.Write(new byte[8]);
                        w.Write(Wavelength);
                        break;
                    case "SupParams":
                        str(Supplier);
                        foreach (string s in Strings) str(s);
                        break;
                    case "FxdParams":
                        w.Write(Time);
                        w.Write(new byte[14]);
                        w.Write(PulseWidth);
                        w.Write(Spacing);
                        // The point count also goes into DataPts, so Points feeds both blocks.
                        w.Write(Points.Length);
                        w.Write(GroupIndex);
                        w.Write(Backscatter);
                        w.Write(new byte[4]);
                        w.Write(AveragingTime);
                        w.Write(new byte[4]);
                        w.Write(Range);
                        w.Write(new byte[10]);
                        w.Write(LossThreshold);
                        w.Write(ReflectanceThreshold);
                        w.Write(EndThreshold);
                        w.Write(new byte[18]);
                        break;
                    case "KeyEvents":
                        // Count as short, then per event: a 1-based number, time, attenuation,
                        // loss, reflectance, code and 24 zero bytes.
                        w.Write((short)Events.Count);
                        for (int i = 0; i < Events.Count; i++)
                        {
                            Ev e = Events[i];
                            w.Write((short)(i + 1));
                            w.Write(e.Time);
                            w.Write(e.Attenuation);
                            w.Write(e.Loss);
                            w.Write(e.Reflectance);
                            w.Write(Encoding.ASCII.GetBytes(e.Code));
                            w.Write(new byte[24]);
                        }
                        break;
                    case "UserName":
                        w.Write((ushort)(NoCumulative ? 0x20 : Events.Count));
                        w.Write(EndEvent);
                        // One cumulative int per event, then one zero int per event.
                        foreach (Ev e in Events) w.Write(e.Cumulative);
                        foreach (Ev e in Events) w.Write(0);
                        w.Write(0);
                        w.Write((short)0);
                        w.Write(CursorA);
                        w.Write(CursorB);
                        w.Write(Igac);
                        break;
                    case "DataPts":
                        w.Write(Points.Length);
                        w.Write((short)1);
                        // PointCount, if set, can claim more samples than follow.
                        w.Write(PointCount ?? Points.Length);
                        w.Write(Scale);
                        foreach (ushort p in Points) w.Write(p);
                        break;
                    default:
                        // LnkParams and Cksum get only a zero short after their name.
                        w.Write((short)0);
                        break;
                }
            }
            return o.ToArray();
        }

        /// <summary>
        /// File.WriteAllBytes overwrites, so saving the same name in one folder replaces the
        /// earlier file.
        /// </summary>
        public string Save(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Build());
            return path;
        }
    }

    /// <summary>
    /// A fresh temporary folder per test.
    /// </summary>
    public class TempFolder : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format makes each folder name unique under the system temp path.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zt_" + Guid.NewGuid().ToString("N"));

        public TempFolder() { Directory.CreateDirectory(Path); }

        /// <summary>
        /// Deletes recursively, with every trace written into the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(Path, true); }
    }

    /// <summary>
    /// Opens the report window as Program does and reaches its controls and handlers.
    /// </summary>
    public class Window : IDisposable
    {
        public readonly Form3 Form;

        /// <summary>
        /// The static language is set before Form3 is created; Show plus DoEvents lets the form
        /// handle its pending messages before the test touches it.
        /// </summary>
        public Window(int language = 1)
        {
            WinZhi.Languae_selected = language;
            Form = new Form3();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Wraps a form that is already open without showing it again; used inside the program's
        /// own domain.
        /// </summary>
        public Window(Form3 form)
        {
            Form = form;
        }

        /// <summary>
        /// A wrong name makes GetField return null, and GetValue then throws
        /// NullReferenceException; value types must match T exactly, as with Get&lt;int&gt;.
        /// </summary>
        public T Get<T>(string name)
        {
            return (T)typeof(Form3).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form3).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            // Finds instance or static methods; Invoke ignores Form for static ones, and an
            // overloaded name makes GetMethod throw.
            return typeof(Form3).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(Form, args);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            // Pumps messages so the click's effects show before the caller goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Selects each folder of the path in the tree in turn, as a user opens it.
        /// </summary>
        public void OpenFolder(string path)
        {
            TreeView tree = Get<TreeView>("treeView1");
            TreeNode node = tree.Nodes[0];
            // RemoveEmptyEntries drops empty parts from doubled or trailing separators; each part,
            // including the drive, must match a child node's text, or First throws.
            foreach (string part in path.Split(new[] { System.IO.Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
            {
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
                tree.SelectedNode = node;
            }
        }

        /// <summary>
        /// Lists the folder's files and adds them all to "Selected Files".
        /// </summary>
        public void Select(string folder)
        {
            OpenFolder(folder);
            // button11 lists the selected folder's files and adds them.
            Click("button11");
        }

        /// <summary>
        /// Answers the next dialog of the given type once it is open, or every one until the
        /// timer is disposed.
        /// </summary>
        public static Timer Answer<T>(Action<T> act, bool every = false) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it still fires while a modal dialog runs
            // its own loop; that is how a blocked click gets answered.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Only forms with an accept button, or print preview dialogs, count as answerable;
                // the last one opened wins.
                T box = Application.OpenForms.OfType<T>().LastOrDefault(f => f.AcceptButton != null || f is PrintPreviewDialog);
                if (box == null) return;
                // Turned off before act runs, so a one-shot answer cannot fire twice even if act
                // opens another dialog.
                timer.Enabled = every;
                act(box);
            };
            timer.Start();
            // Callers dispose it to stop an every-time answer; a one-shot timer that is never
            // disposed simply stays off.
            return timer;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
