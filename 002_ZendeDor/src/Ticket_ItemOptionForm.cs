using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Агентские данные предмета расчета для команды ADD ITEM: признак агента (1222), данные
    /// агента (1223), данные поставщика (1224) и ИНН поставщика (1226). An empty field adds no tag.
    /// </summary>
    public partial class Ticket_ItemOptionForm : Form
    {
        public Ticket_ItemOptionForm()
        {
            InitializeComponent();
            comboBox_T1222.SelectedIndex = 0;
        }

        /// <summary>
        /// 1222 is a bit mask: list item 1 gives bit 0 (1), item 7 gives bit 6 (64); "Нет" gives no
        /// tag.
        /// </summary>
        public string Value =>
            Tlv(1222, comboBox_T1222.SelectedIndex > 0 ? (1 << (comboBox_T1222.SelectedIndex - 1)).ToString() : "") +
            Tlv(1223, Tlv(1044, textBox_T1044) + Tlv(1073, textBox_T1073) + Tlv(1074, textBox_T1074) +
                Tlv(1075, textBox_T1075) + Tlv(1026, textBox_T1026) + Tlv(1005, textBox_T1005) + Tlv(1016, textBox_T1016)) +
            Tlv(1224, Tlv(1171, textBox_T1171) + Tlv(1225, textBox_T1225)) +
            Tlv(1226, textBox_T1226);

        private static string Tlv(int num, string val) => string.IsNullOrEmpty(val) ? "" : $"<T{num}>{val}</T{num}>";

        private static string Tlv(int num, TextBox box) => Tlv(num, SecurityElement.Escape(box.Text));
    }
}
