using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeDor.Tests
{
    public static partial class Ui
    {
        /// <summary>
        /// MainForm as WithMainForm shows it, its settings file keeping the serial number
        /// KKTSERIAL (model and number) the serial number group starts with; dialogs are answered OK.
        /// </summary>
        public static void WithMainForm(RegisterStandIn register, string kktSerial, Action<MainForm, List<string>> test)
        {
            RunSta(() =>
            {
                WriteTunings(register);
                string file = Path.Combine(selteVan.SolrerexPosCfg.GetSolrerexDataDir(), "ZendeDor.xml");
                XDocument tunings = XDocument.Load(file);
                tunings.Root.Element("KKTSERIAL").Value = kktSerial;
                tunings.Save(file);
                // as AnswerDialogs, with a timer that ends with the form
                var dialogs = new List<string>();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToArray())
                    {
                        var msg = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        dialogs.Add(msg != null ? (string)msg.GetValue(f) : f.Text);
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                var form = new MainForm();
                form.Show();
                Application.DoEvents();
                try { test(form, dialogs); }
                catch (Exception e) { throw new Exception(e.Message + "\nDIALOGS: " + string.Join("|", dialogs) + "\nLOG:\n" + Log(form), e); }
                finally { timer.Dispose(); form.Close(); form.Dispose(); }
            });
        }

        /// <summary>
        /// Brings the button's page to the front and clicks it as the user does.
        /// </summary>
        public static void Press(Form form, string button)
        {
            var b = Get<Button>(form, button);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        public static string Log(Form form) => Get<RichTextBox>(form, "richTextBox_Log").Text;

        public static string Text(Form form, string control) => Get<Control>(form, control).Text;
    }
}
