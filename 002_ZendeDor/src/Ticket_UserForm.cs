using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Дополнительный реквизит пользователя (тег 1084: наименование 1085, значение 1086) для
    /// открытия чека. New firmware takes it as the 1084 tag in the command body; older firmware
    /// takes the two parts as attributes of the command.
    /// </summary>
    public partial class Ticket_UserForm : Form
    {
        private bool newFirmware;

        public Ticket_UserForm()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(bool newFirmware)
        {
            this.newFirmware = newFirmware;
            return ShowDialog();
        }

        /// <summary>
        /// Body of the open command: empty for older firmware or when both fields are empty.
        /// </summary>
        public string UserOptionValue => newFirmware
            ? Tlv(1084, Tlv(1085, textBox_T1085) + Tlv(1086, textBox_T1086))
            : "";

        /// <summary>
        /// Attributes added to the open command for older firmware, e.g. " T1085='Код' T1086='15'".
        /// </summary>
        public string UserOptionAttributes => newFirmware
            ? ""
            : Att(1085, textBox_T1085.Text) + Att(1086, textBox_T1086.Text);

        private static string Tlv(int num, string val) => string.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";

        private static string Tlv(int num, TextBox box) => Tlv(num, SecurityElement.Escape(box.Text));

        private static string Att(int num, string val) => string.IsNullOrEmpty(val) ? "" : $" T{num}='{SecurityElement.Escape(val)}'";
    }
}
