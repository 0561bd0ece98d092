using System;
using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Данные безналичной оплаты для команды оплаты чека. OK sets the flags from the check boxes;
    /// Cancel leaves them as they were. The payment clears the flags, so the data goes with one
    /// payment only.
    /// </summary>
    public partial class Ticket_BeznalForm : Form
    {
        public Ticket_BeznalForm()
        {
            InitializeComponent();
            comboBox_T1082.SelectedIndex = 0;
        }

        /// <summary>
        /// Сумма безналичной оплаты передается (BeznalValue).
        /// </summary>
        public bool Set { get; set; }

        /// <summary>
        /// Данные оплаты через СБП передаются отдельной командой ADD DATA (BeznalSBP).
        /// </summary>
        public bool SetSBP { get; set; }

        /// <summary>
        /// Способ оплаты безналичными 1..5 и идентификаторы передаются с оплатой (BeznalOption).
        /// </summary>
        public bool Set12345 { get; set; }

        /// <summary>
        /// Sum in kopecks, e.g. 123.45 gives "12345".
        /// </summary>
        public string BeznalValue => Convert.ToUInt32(numeric_Sum.Value * 100m).ToString();

        public string BeznalSBP => Tlv(1235, Tlv(1082, "2") + Tlv(1083, SecurityElement.Escape(textBox_SBP.Text)));

        public string BeznalOption => Tlv(1082, comboBox_T1082.Text.Split('.')[0]) +
            Tlv(1083, SecurityElement.Escape(textBox_T1083.Text));

        /// <summary>
        /// The sum field starts from the non-cash amount of the check; sbp false disables the fast
        /// payment choice.
        /// </summary>
        public DialogResult ShowDialog(decimal sum, bool sbp)
        {
            numeric_Sum.Value = Math.Min(sum, numeric_Sum.Maximum);
            checkBox_SetSBP.Enabled = textBox_SBP.Enabled = sbp;
            checkBox_Set.Checked = Set;
            checkBox_SetSBP.Checked = SetSBP && sbp;
            checkBox_Set12345.Checked = Set12345;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                Set = checkBox_Set.Checked;
                SetSBP = checkBox_SetSBP.Checked;
                Set12345 = checkBox_Set12345.Checked;
            }
            return result;
        }

        private static string Tlv(int num, string val) => string.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";
    }
}
