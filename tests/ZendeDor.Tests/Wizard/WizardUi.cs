using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendeDor.wizard;

namespace ZendeDor.Tests
{
    public static partial class Ui
    {
        /// <summary>
        /// The wizard as Program.RunWizard shows it (controller with SolrerexPOS.cfg read), on an
        /// STA thread; dialogs are answered OK and their texts kept. Runs test on the form's
        /// thread and closes the form after it.
        /// </summary>
        public static void WithWizard(Action<StartForm, List<string>> test)
        {
            RunSta(() =>
            {
                List<string> dialogs = AnswerDialogs(text => DialogResult.OK);
                var ctrl = new SolrerexFormCtrl();
                ctrl.loadSolrerexPosCfgAsync().Wait();
                var form = new StartForm(ctrl);
                form.Show();
                Application.DoEvents();
                try { test(form, dialogs); }
                finally { if (!form.IsDisposed) form.Close(); form.Dispose(); }
            });
        }

        public static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        // sets the texts of fields: name, text, name, text...
        public static void Fill(Form form, params string[] nameText)
        {
            for (int i = 0; i + 1 < nameText.Length; i += 2)
                Get<Control>(form, nameText[i]).Text = nameText[i + 1];
        }

        // checks exactly the given items of a checked list
        public static void Check(Form form, string list, params int[] items)
        {
            var box = Get<CheckedListBox>(form, list);
            for (int i = 0; i < box.Items.Count; i++)
                box.SetItemChecked(i, Array.IndexOf(items, i) >= 0);
        }


        public static int Page(Form form) => Get<TabControl>(form, "tabWizard").SelectedIndex;

        // LAN at 127.0.0.1 and the port, checked with the first page's button
        public static void ConnectLan(Form form, int port)
        {
            Get<RadioButton>(form, "radioLAN").Checked = true;
            Fill(form, "textIP", "127.0.0.1", "textPort", port.ToString());
            Click(form, "buttonCheckConnect");
        }

        // presses Next until the page is reached or the wizard stays or goes back (a wrong field)
        public static void NextTo(Form form, int page)
        {
            for (int p = Page(form); p < page; p = Page(form))
            {
                Click(form, "buttonNext");
                if (Page(form) <= p) return;
            }
        }

        /// <summary>
        /// The registration pages filled (after Next from the first page): user, cashier, the
        /// OFD chosen from the list with its servers pointed at the stand-in, taxes and modes.
        /// </summary>
        public static void FillRegistration(Form form, RegisterStandIn register, string regNumber, string inn, string name,
            string email, string cashierInn, int ofd, int[] taxes, int[] modeA, int[] modeB)
        {
            Fill(form, "textRegNumber", regNumber, "textUserINN", inn, "textUserName", name,
                "textUserAdr", "г. Москва, ул. Тверская, 7", "textPlace", "Магазин № 1", "textBoxUserEmail", email,
                "textCashier", "Кассир " + name, "textCashierINN", cashierInn);
            Get<ComboBox>(form, "comboBoxOFD").SelectedIndex = ofd;
            // the list's servers are outside hosts: the stand-in's servers take their place
            Fill(form, "textUrlOFD", "127.0.0.1", "textPortOFD", register.OfdPort.ToString(),
                "textUrlOISM", "127.0.0.1", "textPortOISM", register.OismPort.ToString());
            Check(form, "checkedListBox_Taxes", taxes);
            Check(form, "checkedListBox_ModeA", modeA);
            Check(form, "checkedListBox_ModeB", modeB);
        }

        // one command to the register over LAN through the wizard's own client
        public static string Command(RegisterStandIn register, string cmd)
        {
            string answer;
            new FiscalTcpClient("127.0.0.1", register.LanPort).exeCmd(cmd, out answer, 2000);
            return answer;
        }
    }
}
