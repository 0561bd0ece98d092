using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeDor
{
    /// <summary>
    /// Kind of a line in ResponseForm: plain text or a question to the user.
    /// </summary>
    public enum MsgCode
    {
        Text = 0,
        Question
    }

    /// <summary>
    /// Shows the lines gathered since ClearText: answers of the register, marking code check
    /// results (attributes T2004, T2005, T2105, T2106, T2109 of the answer) and questions. Once a
    /// question line is added the dialog offers OK and Cancel; otherwise only OK. The question
    /// holds for one showing, the lines stay until ClearText.
    /// </summary>
    public partial class ResponseForm : Form
    {
        private bool question;

        public ResponseForm()
        {
            InitializeComponent();
        }

        public void ClearText()
        {
            richTextBox_Response.Clear();
            question = false;
        }

        public void AddLine(string text, MsgCode code = MsgCode.Text)
        {
            if (code == MsgCode.Question)
            {
                question = true;
            }
            richTextBox_Response.AppendText(text + "\n");
        }

        /// <summary>
        /// Результат проверки КМ в ФН (тег 2004) из ответа ККТ.
        /// </summary>
        public void res_2004(XDocument x, string title)
        {
            AddLine(title);
            Bits(x, "T2004", "Результат проверки КМ (2004)", bits_2004);
        }

        /// <summary>
        /// Как res_2004, и еще запрос для ОИСМ, полученный от ККТ (текст ответа в HEX), и режим
        /// проверки (Ext).
        /// </summary>
        public void res_2004R(XDocument x, string title)
        {
            res_2004(x, title);
            string ext = x?.Root?.Attribute("Ext")?.Value;
            if (ext != null)
            {
                AddLine($"  Режим проверки КМ (Ext): {ext}");
            }
            string req = x?.Root?.Value;
            AddLine(string.IsNullOrEmpty(req) ? "  Запрос для ОИСМ не получен" : $"  Запрос для ОИСМ: {req.Length / 2} байт");
        }

        /// <summary>
        /// Результаты обработки запроса ОИСМ (2005) и, если они есть в ответе, код обработки
        /// запроса (2105), результат проверки сведений о товаре (2106) и ответ ОИСМ о статусе
        /// товара (2109).
        /// </summary>
        public void res_2005(XDocument x, string title)
        {
            AddLine(title);
            Bits(x, "T2005", "Результаты обработки запроса (2005)", null);
            string code = x?.Root?.Attribute("T2105")?.Value;
            if (code != null)
            {
                AddLine($"Код обработки запроса (2105): {code} - " + code switch
                {
                    "0" => "запрос обработан в штатном режиме",
                    "1" => "в запросе обнаружены ошибки",
                    "2" => "запрос не может быть обработан",
                    _ => "неизвестный код",
                });
            }
            if (x?.Root?.Attribute("T2106") != null)
            {
                Bits(x, "T2106", "Результат проверки сведений о товаре (2106)", bits_2106);
            }
            string status = x?.Root?.Attribute("T2109")?.Value;
            if (status != null)
            {
                AddLine($"Ответ ОИСМ о статусе товара (2109): {status} - " + status switch
                {
                    "1" => "планируемый статус товара корректен",
                    "2" => "планируемый статус товара некорректен",
                    "3" => "оборот товара приостановлен",
                    _ => "неизвестный ответ",
                });
            }
        }

        private static readonly string[] bits_2004 =
        {
            "КМ проверен ФН",
            "результат проверки КП КМ положительный",
            "КМ проверен ОИСМ",
            "результат проверки в ОИСМ положительный",
        };

        private static readonly string[] bits_2106 =
        {
            "КП КМ проверен",
            "результат проверки КП КМ положительный",
            "сведения о товаре проверены ОИСМ",
            "результат проверки сведений о товаре положительный",
            "ККТ в автономном режиме",
        };

        /// <summary>
        /// Writes the tag value and one "[+]"/"[-]" line per known bit; e.g. 2004 = 3 gives "[+]"
        /// for the two ФН bits and "[-]" for the two ОИСМ bits. Without bit names the set bits are
        /// listed by number, e.g. 5 gives "установлены биты: 0, 2".
        /// </summary>
        private void Bits(XDocument x, string attr, string name, string[] bits)
        {
            string value = x?.Root?.Attribute(attr)?.Value;
            if (!int.TryParse(value, out int n))
            {
                AddLine($"{name}: нет в ответе ККТ");
                return;
            }
            AddLine($"{name}: {n}");
            if (bits == null)
            {
                AddLine("  установлены биты: " + string.Join(", ", Enumerable.Range(0, 32).Where(i => ((n >> i) & 1) == 1)));
                return;
            }
            for (int i = 0; i < bits.Length; i++)
            {
                AddLine(((n >> i) & 1) == 1 ? $"  [+] {bits[i]}" : $"  [-] {bits[i]}");
            }
        }

        private void ResponseForm_Shown(object sender, EventArgs e)
        {
            button_Cancel.Visible = question;
            richTextBox_Response.SelectionStart = richTextBox_Response.TextLength;
            richTextBox_Response.ScrollToCaret();
            button_OK.Focus();
        }

        private void ResponseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            question = false;
        }
    }
}
