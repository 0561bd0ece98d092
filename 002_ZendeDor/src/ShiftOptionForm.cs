using System;
using System.Linq;
using System.Security;
using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// Дополнительные реквизит и данные отчетов об открытии смены (1276, 1277), о закрытии смены
    /// (1278, 1279), о текущем состоянии расчетов (1280, 1281) и о закрытии ФН (1282, 1283). Each
    /// property gives the tags for the body of its command; the tag names start with the prefix
    /// given to the constructor ('T' gives "&lt;T1276&gt;...&lt;/T1276&gt;"). Cancel brings back
    /// the values that were there before the dialog opened.
    /// </summary>
    public partial class ShiftOptionForm : Form
    {
        private readonly char prefix;
        private readonly TextBox[] boxes;
        private string[] saved;

        public ShiftOptionForm(char prefix)
        {
            InitializeComponent();
            this.prefix = prefix;
            boxes = new[] { textBox_T1276, textBox_T1277, textBox_T1278, textBox_T1279,
                            textBox_T1280, textBox_T1281, textBox_T1282, textBox_T1283 };
            Shown += (s, e) => saved = boxes.Select(b => b.Text).ToArray();
            FormClosed += (s, e) =>
            {
                if (DialogResult != DialogResult.OK)
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = saved[i];
            };
        }

        public string Options_ShiftOpen => Tlv(1276, textBox_T1276) + Tlv(1277, textBox_T1277);

        public string Options_ShiftClose => Tlv(1278, textBox_T1278) + Tlv(1279, textBox_T1279);

        public string Options_Report => Tlv(1280, textBox_T1280) + Tlv(1281, textBox_T1281);

        public string Options_CloseFN => Tlv(1282, textBox_T1282) + Tlv(1283, textBox_T1283);

        private string Tlv(int num, TextBox box) => string.IsNullOrEmpty(box.Text) ? "" : $"<{prefix}{num}>{SecurityElement.Escape(box.Text)}</{prefix}{num}>";
    }
}
