using System;
using System.Text;
using System.Windows.Forms;

namespace ZendeDor
{
    static class Program
    {
        /// <summary>
        /// The wizard first; its "advanced" button leads to MainForm, and MainForm's "to wizard"
        /// leads back. Any other close ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            while (RunWizard() && RunMainForm())
            {
            }
        }

        /// <summary>
        /// True when the user went on to the advanced mode.
        /// </summary>
        internal static bool RunWizard()
        {
            SolrerexFormCtrl solrerexCtrl = new SolrerexFormCtrl();
            solrerexCtrl.loadSolrerexPosCfgAsync().Wait();
            Application.Run(new StartForm(solrerexCtrl));
            Properties.Settings.Default.Program_AdvancedUser = solrerexCtrl.advancedUser;
            Properties.Settings.Default.Save();
            return solrerexCtrl.advancedUser;
        }

        /// <summary>
        /// True when the user goes back to the wizard.
        /// </summary>
        internal static bool RunMainForm()
        {
            MainForm mainForm = new MainForm();
            Application.Run(mainForm);
            return mainForm.wizardModeByExit;
        }
    }
}
