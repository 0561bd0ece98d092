/*
 * Starts the wizard and the main form through Program and checks where their buttons lead and
 * which connection the start form takes from SolrerexPOS.cfg. The tests change saved settings and
 * shared files, so they run in the serial ui collection.
 */
using System.IO;
using System.Windows.Forms;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        /// <summary>
        /// Empties the saved last LAN host, port and COM settings, so what StartForm shows cannot
        /// come from an earlier run.
        /// </summary>
        static void ForgetLastConnection()
        {
            Properties.Settings.Default.StartForm_LAN_Host = "";
            Properties.Settings.Default.StartForm_LAN_Port = "";
            Properties.Settings.Default.StartForm_COM = "";
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void Start_OpensWizardWithPortFromSolrerexPosCfg()
        {
            string cfgPath = SolrerexPosCfg.GetFullPathSolrerexPosCfg();
            // The existing cfg text is kept so it can be put back in finally; null means there was
            // no file, and the file is then deleted.
            string savedCfg = File.Exists(cfgPath) ? File.ReadAllText(cfgPath) : null;
            var cfg = new SolrerexPosCfg { fiscals = new[] { new SocketPort2Fiscal(32077, "00-22-AA-BB-CC-DD") } };
            File.WriteAllText(cfgPath, SolrerexFormCtrl.SerializeSolrerexPosCfg(cfg));
            try
            {
                ForgetLastConnection();
                string ip = null, port = null;
                bool lan = false, advanced = true;
                Ui.RunSta(() =>
                {
                    Ui.WhenShown<StartForm>(form =>
                    {
                        ip = Ui.Get<TextBox>(form, "textIP").Text;
                        port = Ui.Get<TextBox>(form, "textPort").Text;
                        lan = Ui.Get<RadioButton>(form, "radioLAN").Checked;
                        form.Close();
                    });
                    // Closing the start form without pressing Advanced makes RunWizard return
                    // false, which the test checks.
                    advanced = Program.RunWizard();
                });
                Assert.Equal("127.0.0.1", ip);
                Assert.Equal("32077", port);
                Assert.True(lan);
                Assert.False(advanced);
            }
            finally
            {
                if (savedCfg == null) File.Delete(cfgPath); else File.WriteAllText(cfgPath, savedCfg);
            }
        }

        [Fact]
        public void AdvancedButton_LeadsToMainForm_AndToWizardLeadsBack()
        {
            bool advanced = false, backToWizard = false;
            Ui.WriteTunings(null);
            Ui.RunSta(() =>
            {
                Ui.WhenShown<StartForm>(form => Ui.Get<Button>(form, "buttonAdvanced").PerformClick());
                advanced = Program.RunWizard();
                // The handler is registered before RunMainForm so that the Idle handler finds the
                // form once it is visible.
                Ui.WhenShown<MainForm>(form => Ui.Get<Button>(form, "BottomToWizard_button").PerformClick());
                backToWizard = Program.RunMainForm();
            });
            Assert.True(advanced);
            Assert.True(backToWizard);
        }
    }
}
