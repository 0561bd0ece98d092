using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Тип коррекции (1173) и основание для коррекции (1174: дата корректируемого расчета 1178,
    /// номер предписания 1179) для открытия чека коррекции.
    /// </summary>
    public partial class Ticket_CorrectionForm : Form
    {
        public Ticket_CorrectionForm()
        {
            InitializeComponent();
            comboBox_T1173.SelectedIndex = 0;
        }

        public string Value => Tlv(1173, comboBox_T1173.Text.Split('.')[0]) + Tlv(1174,
            Tlv(1178, dateTimePicker_T1178.Value.ToString("dd.MM.yyyy")) +
            Tlv(1179, SecurityElement.Escape(textBox_T1179.Text)));

        private static string Tlv(int num, string val) => string.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";
    }
}
