using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The jobs of the OFD, electronic document, non-fiscal and test pages, run from MainForm's
    /// controls against a register stand-in of their own.
    /// </summary>
    [Collection("ui")]
    public class ExchangeJobsTests
    {
        const string Registration = "<REG BASE='0' T1062='0' MODE='0' ExtMODE='16'><T1037>0000000001012345</T1037>"
            + "<T1018>7701234567</T1018><T1048>ООО Ромашка</T1048></REG>";
        const string Receipt = "<DO CHECK='OPEN' TYPE='1' TAX='0'/>|<ADD ITEM='2' Price='5000'><Name>Хлеб</Name></ADD>|<DO CHECK='END'/>";

        static DialogResult Ok(MainForm form, string text) => DialogResult.OK;

        /// <summary>
        /// A receipt with a checked marking code: the register makes an OISM notice of it.
        /// </summary>
        static string[] MarkedReceipt(int n)
        {
            string km = MainForm.HexString("0104600000000000215code" + n);
            return new[] { $"<DO MARK='REQ'><KM>{km}</KM></DO>", "<DO MARK='SAVE'/>", "<DO CHECK='OPEN' TYPE='1' TAX='0'/>",
                $"<DO MARK='SET'><KM>{km}</KM></DO>", "<ADD ITEM='1' Price='10000'><Name>Обувь</Name></ADD>", "<DO CHECK='END'/>" };
        }

        [Fact]
        public void OfdPage_CountsSendsOneSendsAllAndStops()
        {
            using var register = new RegisterStandIn();
            Ui.WithLanForm(register, Ok, (form, dialogs) =>
            {
                // registration, shift, two receipts, shift closed: five documents for the OFD
                Ui.Send(form, (Registration + "|<DO SHIFT='OPEN'/>|" + Receipt + "|" + Receipt + "|<DO SHIFT='CLOSE'/>").Split('|'));
                Ui.Click(form, "button_OFD_Pending");
                Assert.Equal("5", Ui.Text(form, "textBox_PendingMSG"));
                Ui.Click(form, "button_OFD_MSG");
                Assert.Equal("4", Ui.Text(form, "textBox_PendingMSG"));
                Assert.Contains("Получен ответ от ОФД", Ui.Log(form));

                // stop pressed while all are sent, after the next one: the loop ends there
                var pending = Ui.Get<TextBox>(form, "textBox_PendingMSG");
                EventHandler stop = (s, e) => Ui.Get<Button>(form, "button_StopSendAllToOFD").PerformClick();
                pending.TextChanged += stop;
                Ui.Click(form, "button_SendAllToOFD");
                pending.TextChanged -= stop;
                Assert.Equal("3", Ui.Text(form, "textBox_PendingMSG"));
                Assert.Empty(dialogs);

                Ui.Click(form, "button_SendAllToOFD");
                Assert.Equal("0", Ui.Text(form, "textBox_PendingMSG"));
                Assert.Equal(new[] { "Непереданных документов нет" }, dialogs);
                Ui.Click(form, "button_OFD_Pending");
                Assert.Equal("0", Ui.Text(form, "textBox_PendingMSG"));
            });
        }
        [Fact]
        public void OismPage_SendsNoticesOnlineAndSavesThemToFileOffline()
        {
            using var register = new RegisterStandIn();
            string file = Path.Combine(Path.GetTempPath(), "notices-" + register.LanPort + ".crpt");
            Ui.WithLanForm(register, (form, text) => text == "Сохранить уведомления в файл" ? Ui.ChooseFile(file) : DialogResult.OK, (form, dialogs) =>
            {
                Ui.Send(form, Registration, "<DO SHIFT='OPEN'/>");
                for (int i = 0; i < 4; i++)
                    Ui.Send(form, MarkedReceipt(i));
                Ui.Click(form, "button_OISM_Pending");
                Assert.Equal("4", Ui.Text(form, "textBox_PendingNotice"));
                Ui.Click(form, "button_SendNoticeOne");
                Assert.Equal("3", Ui.Text(form, "textBox_PendingNotice"));
                var pending = Ui.Get<TextBox>(form, "textBox_PendingNotice");
                EventHandler stop = (s, e) => Ui.Get<Button>(form, "button_SendNoticeStop").PerformClick();
                pending.TextChanged += stop;
                Ui.Click(form, "button_SendNoticeAll");
                pending.TextChanged -= stop;
                Assert.Equal("2", pending.Text);
                Ui.Click(form, "button_SendNoticeAll");
                Assert.Equal("0", pending.Text);
                Assert.Empty(dialogs);
                // a count typed by hand while the register has none: the register refuses
                pending.Text = "1";
                Ui.Click(form, "button_SendNoticeOne");
                Assert.StartsWith("Ошибка передачи уведомления в ОИСМ", dialogs.Single());

                // offline: one read and confirmed, the rest saved to a file with its header and CRC
                for (int i = 4; i < 7; i++)
                    Ui.Send(form, MarkedReceipt(i));
                Ui.Get<CheckBox>(form, "checkBox_NoticeAutonom").Checked = true;
                Ui.Click(form, "button_OISM_Pending");
                Ui.Click(form, "button_SendNoticeOne");
                Assert.Equal("2", pending.Text);
                Ui.Click(form, "button_SendNoticeAll");
                Assert.Equal("0", pending.Text);
                Assert.Equal("Уведомления сохранены в файл и подтверждены", dialogs.Last());
            });
            byte[] data = File.ReadAllBytes(file);
            File.Delete(file);
            Encoding cp866 = Encoding.GetEncoding(866);
            Assert.StartsWith("Отчет о реализации маркированного товара", cp866.GetString(data, 0, 66));
            Assert.Equal("0000000001012345", cp866.GetString(data, 322, 16));
            Assert.Equal("9999078902012345", cp866.GetString(data, 342, 16));
            Assert.Equal("000600070002", Encoding.ASCII.GetString(data, 359, 12));
            Assert.Equal(CRC32.GetCRC32(data, data.Length, 371, 374), BitConverter.ToUInt32(data, 371));
            // two records: 201, the length, the notice
            int second = 375 + 4 + BitConverter.ToUInt16(data, 377);
            Assert.Equal(201, BitConverter.ToUInt16(data, 375));
            Assert.Equal(201, BitConverter.ToUInt16(data, second));
            Assert.Equal(data.Length, second + 4 + BitConverter.ToUInt16(data, second + 2));
        }
    }
}
