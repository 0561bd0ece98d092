/*
 * Partial MainForm code that wires buttons and checkboxes to device commands and to each other's
 * appearance, and also saves the window placement. Click handlers for power, printer state and
 * reprint hand off to methods defined elsewhere on the form. WaitForRestart blocks the calling
 * thread behind a progress bar while the device restarts, then rescans ports and reselects the
 * connection the user had chosen. SaveWindowPosition writes the window placement to application
 * settings, and RestoreWindowPosition reads it back on load, guarded by the MainWnd_Saved flag.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZendeDor
{
    public partial class MainForm : Form
    {
        void CheckBox_Arc_CheckedChanged(object sender, EventArgs e)
        {
            // The caption tracks the checkbox, so the print button shows whether the document will
            // come from the archive or from the FN.
            MainDocumentPrint_button.Text = MainDocumentPrint_check.Checked ? "Док. из архива" : "Док. из ФН";
        }
        void Button_Duplicate0_Click(object sender, EventArgs e)
        {
            // Sends the print command with an empty argument; the success result is not used here.
            Command_OK(Solrerex.CMD.PRINT, "");
        }
        void Button_StatePrinter_Click(object sender, EventArgs e)
        {
            StatePrinter();
        }
        void Button_PowerGet_Click(object sender, EventArgs e)
        {
            PowerGet();
        }
        void Button_PowerSet_Click(object sender, EventArgs e)
        {
            PowerSet();
        }

        /// <summary>
        /// Progress steps are seconds times 5 because each step normally sleeps 200 ms. For
        /// example, seconds 10 gives 50 steps, about 10 s after the initial 3 s pause. A numports
        /// value of 0 means wait only, with no rescan.
        /// </summary>
        void WaitForRestart(int seconds, int numports)
        {
            // The connection choice is captured before the rescan so it can be reapplied
            // afterwards.
            var checkedCom = ComSelected;
            var checkedLan = MainConnectionLan_radio.Checked;
            var checkedSer = MainConnectionSer_radio.Checked;

            Progress.Start(Progress_Bar.MODE.OPE, seconds * 5);

            Thread.Sleep(3000);

            int delay = 200;
            while (Progress.Bar.Value < Progress.Bar.Maximum)
            {
                Progress.Bar.PerformStep();
                // Once at least numports serial ports are present, the remaining steps drop to 50
                // ms each. Because delay is no longer 200 after that, the port count is not
                // checked again.
                if (delay == 200)
                    if (numports != 0 && System.IO.Ports.SerialPort.GetPortNames().Length >= numports)
                    {
                        delay = 50;
                    }
                Thread.Sleep(delay);
            }
            Progress.Stop();

            if (numports == 0)
                return;


            MainConnectionComScan_button_Click(null, null);

            // LAN or serial is restored first. Otherwise the earlier COM entry is rechecked by
            // matching its text, but only if it is still enabled.
            if (checkedLan)
                MainConnectionLan_radio.Checked = true;
            else
                if (checkedSer)
                MainConnectionSer_radio.Checked = true;
            else
                if (Com != null)
                foreach (var com in Com)
                    if (checkedCom != null && com.Text == checkedCom.Text && com.Enabled)
                    {
                        com.Checked = true;
                        break;
                    }

            Progress.Stop();
        }
        void Button_PowerReset_Click(object sender, EventArgs e)
        {
            PowerReset();
        }

        private void TextBox_Foiv_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).ForeColor = SystemColors.ControlText;
            // Typing in the field implies it should be used, so its checkbox is ticked.
            checkBox_Foiv.Checked = true;
        }
        void CheckBox_Foiv_CheckedChanged(object sender, EventArgs e)
        {
            textBox_Ticket_Foiv.ForeColor = checkBox_Foiv.Checked ? SystemColors.ControlText : SystemColors.GrayText;
        }
        void CheckBox_ItemMark_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Mark.ForeColor = checkBox_ItemMark.Checked ? SystemColors.ControlText : SystemColors.GrayText;
            button_MarkVerify.Enabled = checkBox_ItemMark.Checked;
        }

        void CheckBox_StatusAutonom_CheckedChanged(object sender, EventArgs e)
        {
            // One bottom checkbox sets both autonomy checkboxes to its own state.
            checkBox_Autonom.Checked = checkBox_NoticeAutonom.Checked = BottomAutonom_check.Checked;
        }

        /// <summary>
        /// Removed tab pages and hidden groups are not brought back anywhere in this code.
        /// </summary>
        void HideForTest()
        {
            MainReports_group.Hide();
            MainDocument_group.Hide();
            MainShift_group.Hide();
            MainDateTimeSerial_button.Hide();
            StatusFN2_panel.Hide();
            StatusOFD_group.Hide();
            TestResetSPI_button.Hide();

            tabControl_Main.Controls.Remove(Header_page);
            tabControl_Main.Controls.Remove(Registration_page);
            tabControl_Main.Controls.Remove(Ticket_page);
            tabControl_Main.Controls.Remove(NonFiscal_page);
            tabControl_Main.Controls.Remove(OFD_page);
            tabControl_Main.Controls.Remove(Electronic_page);
        }

        void EnableAutoGenReceipt(bool enableCtrls)
        {
            TestAutoReceipt_button.Enabled = enableCtrls;
            TestAutoReceiptRepeat_numeric.Enabled = enableCtrls;
            TestAutoReceiptItems_numeric.Enabled = enableCtrls;
            TestAutoReceiptItem_text.Enabled = enableCtrls;
        }

        private void Button_ToWizard_Click(object sender, EventArgs e)
        {
            wizardModeByExit = true;
            Close();
        }
        void RestoreWindowPosition()
        {
            if (!Properties.Settings.Default.MainWnd_Saved)
                return;
            // A saved minimized state is opened as Normal, so the window never starts minimized.
            WindowState = FormWindowState.Minimized != Properties.Settings.Default.MainWnd_State ? Properties.Settings.Default.MainWnd_State : FormWindowState.Normal;
            Location = Properties.Settings.Default.MainWnd_Location;
            Size = Properties.Settings.Default.MainWnd_Size;
        }
        void SaveWindowPosition()
        {
            Properties.Settings.Default.MainWnd_State = WindowState;
            // When maximized or minimized, Location and Size describe that state, so RestoreBounds
            // supplies the normal bounds instead.
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.MainWnd_Location = Location;
                Properties.Settings.Default.MainWnd_Size = Size;
            }
            else
            {
                Properties.Settings.Default.MainWnd_Location = RestoreBounds.Location;
                Properties.Settings.Default.MainWnd_Size = RestoreBounds.Size;
            }
            // Marks the settings as valid, so RestoreWindowPosition keeps the default placement
            // until the first save.
            Properties.Settings.Default.MainWnd_Saved = true;
            Properties.Settings.Default.Save();
        }
        void MainForm_Load(object sender, EventArgs e)
        {
            RestoreWindowPosition();
        }

        void Button_FactoryReset_Click(object sender, EventArgs e)
        {
            // Cancel is the default button because the reset erases device data.
            var res = MessageBox.Show("Безвозвратная потеря данных ККТ\r\nСкопируйте и сохраните значения закладки \"Настройки\" в отдельное независимое хранилище, к примеру в файл.\r\nЭта процедура должна производиться сотрудниками сервисного центра Solrerex.",
                "Техническое обнуление ККТ", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK != res) return;

            Cursor.Current = Cursors.WaitCursor;
            // The message is logged only on success. This handler does not wait for the device to
            // restart.
            if (Command_OK(Solrerex.CMD.SET_FACTORY, ""))
                Log_Invoke('.', "Тех.обнуление выполнено. Дождитесь перезапуска Solrerex-KKT", -1);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Designer-created components are released only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
