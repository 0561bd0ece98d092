using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Данные покупателя для команды ADD DATA: телефон или e-mail (1008) и сведения о покупателе
    /// (1256) с вложенными тегами. An empty field adds no tag, and 1256 is left out when none of
    /// its fields is filled.
    /// </summary>
    public partial class Ticket_CustomerForm : Form
    {
        public Ticket_CustomerForm()
        {
            InitializeComponent();
        }

        public string Value => Tlv(1008, textBox_T1008) + Tlv(1256,
            Tlv(1227, textBox_T1227) + Tlv(1228, textBox_T1228) +
            Tlv(1243, dateTimePicker_T1243.Checked ? dateTimePicker_T1243.Value.ToString("dd.MM.yyyy") : "") +
            Tlv(1244, textBox_T1244) + Tlv(1245, comboBox_T1245.Text.Split('.')[0].Trim()) +
            Tlv(1246, textBox_T1246) + Tlv(1254, textBox_T1254));

        private static string Tlv(int num, string val) => string.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";

        private static string Tlv(int num, TextBox box) => Tlv(num, SecurityElement.Escape(box.Text));
    }
}
