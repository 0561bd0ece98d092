using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    public static partial class Ui
    {
        /// <summary>
        /// MainForm on the register stand-in over LAN with its log on; every dialog is answered by
        /// answer(form, text).
        /// </summary>
        public static void WithLanForm(RegisterStandIn register, Func<MainForm, string, DialogResult> answer, Action<MainForm, List<string>> test)
        {
            MainForm shown = null;
            WithMainForm(register, text => answer(shown, text), (form, dialogs) =>
            {
                shown = form;
                // the settings file is shared: the addresses are set again on the form
                Lan(form, register);
                Get<TextBox>(form, "textBox_IP_OFD").Text = Get<TextBox>(form, "textBox_AddressOISM").Text = Get<TextBox>(form, "textBox_AddressOKP").Text = "127.0.0.1";
                Get<NumericUpDown>(form, "numericUpDown_Port_OFD").Value = register.OfdPort;
                Get<NumericUpDown>(form, "numericUpDown_PortOISM").Value = register.OismPort;
                Get<NumericUpDown>(form, "numericUpDown_PortOKP").Value = register.OkpPort;
                Get<CheckBox>(form, "BottomLog_check").Checked = true;
                // file dialogs open in an empty folder (Mono's dialog stalls on a busy one)
                string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zd-empty")).FullName;
                Get<FileDialog>(form, "openFileDialog1").InitialDirectory = Get<FileDialog>(form, "saveFileDialog_Notice").InitialDirectory = empty;
                test(form, dialogs);
            });
        }

        /// <summary>
        /// Sends commands the way MainForm's own command line does; each must succeed.
        /// </summary>
        public static void Send(MainForm form, params string[] commands)
        {
            foreach (string command in commands)
                Assert.True(form.Command_OK(Solrerex.CMD.FREE, command), Log(form));
        }

        /// <summary>
        /// Picks a file in the open file dialog as the user does: types its path, presses the button.
        /// </summary>
        public static DialogResult ChooseFile(string path)
        {
            Form dialog = Application.OpenForms.Cast<Form>().Last(f => f.Modal);
            var controls = new List<Control> { dialog };
            for (int i = 0; i < controls.Count; i++)
                controls.AddRange(controls[i].Controls.Cast<Control>());
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
            return DialogResult.OK;
        }
    }
}
