using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The register stand-in of stubs/ with its OFD, OISM and OKP servers, started on free ports.
    /// </summary>
    public class RegisterStandIn : IDisposable
    {
        public readonly int LanPort = FreePort(), OfdPort = FreePort(), OismPort = FreePort(), OkpPort = FreePort();
        readonly Process process;

        public RegisterStandIn() : this(-1) { }

        protected RegisterStandIn(int tty)
        {
            string exe = Path.Combine(RepoRoot, "stubs", "FiscalDevice", "bin", "Debug", "net48", "FiscalDevice.exe");
            process = Process.Start(new ProcessStartInfo("mono",
                $"\"{exe}\" --lan {LanPort} --tty {tty} --ofd {OfdPort} --oism {OismPort} --okp {OkpPort}")
            { UseShellExecute = false });
            for (int i = 0; i < 100 && !Listens(LanPort); i++)
                Thread.Sleep(100);
        }

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Directory.Build.props")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                return dir;
            }
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Listens(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // SIGTERM lets the stand-in remove its tty link
            if (!process.HasExited) Process.Start("kill", process.Id.ToString()).WaitForExit();
            if (!process.WaitForExit(5000)) process.Kill();
        }
    }

    /// <summary>
    /// Runs forms as the program runs them, on an STA thread of their own, and reaches their
    /// private members.
    /// </summary>
    public static partial class Ui
    {
        [ThreadStatic] static List<System.Windows.Forms.Timer> timers;

        public static void RunSta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { timers?.ForEach(t => t.Dispose()); timers = null; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000)) throw new TimeoutException("the form did not close");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Calls onShown once the first form of type T has been shown, on its own thread.
        /// </summary>
        public static void WhenShown<T>(Action<T> onShown) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is T t && t.Visible)
                    {
                        Application.Idle -= idle;
                        onShown(t);
                        return;
                    }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Answers every modal dialog (message boxes included) that opens on this thread with
        /// answer(text) and keeps their texts in the returned list.
        /// </summary>
        public static List<string> AnswerDialogs(Func<string, DialogResult> answer)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            (timers = timers ?? new List<System.Windows.Forms.Timer>()).Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal || form.IsDisposed) continue;
                    FieldInfo msg = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string text = msg != null ? (string)msg.GetValue(form) : form.Text;
                    texts.Add(text);
                    form.DialogResult = answer(text);
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>
        /// MainForm as the program shows it, with its settings file (ZendeDor.xml) pointing every
        /// address at the register stand-in on 127.0.0.1; dialogs are answered OK. Runs test on
        /// the form's thread and closes the form after it.
        /// </summary>
        public static void WithMainForm(RegisterStandIn register, Action<MainForm, List<string>> test) =>
            WithMainForm(register, text => DialogResult.OK, test);

        /// <summary>
        /// As above, the dialogs answered by answer(text) and the settings keeping the serial
        /// number KKTSERIAL (model and number) that the serial number group starts with.
        /// </summary>
        public static void WithMainForm(RegisterStandIn register, Func<string, DialogResult> answer, Action<MainForm, List<string>> test, string kktSerial = "")
        {
            RunSta(() =>
            {
                WriteTunings(register, kktSerial);
                List<string> dialogs = AnswerDialogs(answer);
                var form = new MainForm();
                form.Show();
                Application.DoEvents();
                try { test(form, dialogs); }
                catch (Exception e) { throw new Exception(e.Message + "\nDIALOGS: " + string.Join("|", dialogs) + "\nLOG:\n" + Log(form), e); }
                finally { form.Close(); form.Dispose(); }
            });
        }

        public static void WriteTunings(RegisterStandIn register, string kktSerial = "")
        {
            string file = Path.Combine(selteVan.SolrerexPosCfg.GetSolrerexDataDir(), "ZendeDor.xml");
            new XDocument(new XElement("ini",
                new XElement("KKTIP", "127.0.0.1"), new XElement("Port", register?.LanPort ?? 8200),
                new XElement("SERVICEIP", "127.0.0.1"), new XElement("SERVICEPort", 32040),
                new XElement("OFDIP", "127.0.0.1"), new XElement("OFDPort", register?.OfdPort ?? 7777),
                new XElement("OISMIP", "127.0.0.1"), new XElement("OISMPort", register?.OismPort ?? 7778),
                new XElement("OKPIP", "127.0.0.1"), new XElement("OKPPort", register?.OkpPort ?? 7779),
                new XElement("KKTSERIAL", kktSerial))).Save(file);
        }

        public static string Log(Form form) => Get<RichTextBox>(form, "richTextBox_Log").Text;

        public static string Text(Form form, string control) => Get<Control>(form, control).Text;

        public static T Get<T>(object obj, string name) =>
            (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);

        public static object Call(object obj, string name, params object[] args) =>
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(obj, args);
    }
}
