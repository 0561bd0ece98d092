using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Реквизиты чека, передаваемые командой ADD DATA. An empty field adds no tag.
    /// </summary>
    public partial class Ticket_OptionForm : Form
    {
        public Ticket_OptionForm()
        {
            InitializeComponent();
        }

        public string Value => Tlv(1192, textBox_T1192) + Tlv(1009, textBox_T1009) +
            Tlv(1187, textBox_T1187) + Tlv(1117, textBox_T1117);

        private static string Tlv(int num, TextBox box) => string.IsNullOrEmpty(box.Text) ? "" : $"<T{num}>{SecurityElement.Escape(box.Text)}</T{num}>";
    }
}
