/*
 * Checks three rules without any register: the field checks of getRegInfo,
 * MainForm.GenerateRegNumber and the summary text from SolrerexFormCtrl.regDataToTxt. The
 * field-check test restores a valid form for each case and then spoils one field. It expects a
 * TabFormException whose message, page index and focus control identify that field. Exceptions
 * from the reflective call arrive wrapped, so GetRegInfo unwraps them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZendeDor.wizard;

namespace ZendeDor.Tests
{
    /// <summary>
    /// The rules the wizard's jobs rest on: the field checks of getRegInfo, the registration
    /// number and the summary text.
    /// </summary>
    [Collection("ui")]
    public class WizardRuleTests
    {
        /// <summary>
        /// The expected number 0000000123048401 in the field-check cases is derived from "123", INN
        /// 7701234567 and this serial.
        /// </summary>
        const string Serial = "001021000012345";

        /// <summary>
        /// A valid first registration in the wizard's fields, with no register behind it.
        /// </summary>
        static void FillValid(StartForm form)
        {
            Ui.Fill(form, "textBoxSN", Serial, "textRegNumber", "123", "textUserINN", "7701234567", "textUserName", "ООО Ромашка",
                "textUserAdr", "г. Москва", "textPlace", "Магазин", "textBoxUserEmail", "shop@mail.ru", "textCashier", "Иванов",
                "textCashierINN", "", "textInnOfd", "7709364346", "comboBoxOFD", "АО «ЭСК»", "textUrlOFD", "127.0.0.1",
                "textPortOFD", "7777", "textUrlOISM", "127.0.0.1", "textPortOISM", "7778");
            Ui.Check(form, "checkedListBox_Taxes", 0, 1);
            Ui.Check(form, "checkedListBox_ModeA", 0);
            Ui.Check(form, "checkedListBox_ModeB", 4);
            // With no items given, every reason is cleared. This is valid only while
            // radioRegistration is checked; the RegBase case switches to re-registration to
            // trigger its error.
            Ui.Check(form, "checkedListBox_RegBase");
            Ui.Get<ComboBoxTaxBase>(form, "comboBox_TaxBase").setTaxBase(0);
            Ui.Get<RadioButton>(form, "radioRegistration").Checked = true;
        }

        /// <summary>
        /// Returns null when getRegInfo accepts the data. Any inner exception that is not a
        /// TabFormException fails the test with InvalidCastException.
        /// </summary>
        static TabFormException GetRegInfo(StartForm form, SolrerexRegData data)
        {
            try { Ui.Call(form, "getRegInfo", data); return null; }
            catch (TargetInvocationException e) { return (TabFormException)e.InnerException; }
        }

        [Fact]
        public void GetRegInfo_RefusesFirstBadFieldWithItsPageAndField()
        {
            // field|wrong value|page (from 0)|message start
            var cases = new[]
            {
                "textBoxSN||1|Не задан заводской номер", "textUserINN||2|Не задан ИНН пользователя", "textUserINN|77O1234567|2|Задан ошибочный ИНН пользователя",
                "textUserName||2|Не задано наименование", "textUserAdr||2|Не задан адрес", "textPlace||2|Не задано Место",
                "textBoxUserEmail|shop@ru|2|Не задан Email отправителя чеков: 'shop@ru'.",
                "textCashier||2|Не задан кассир", "textCashierINN|7701-23|2|Задан ошибочный ИНН кассира",
                "textRegNumber||1|Не задан регистрационный номер", "textRegNumber|12a|1|Регистрационный номер ККТ должен содержать только цифры",
                "textRegNumber|12345678901234567|1|Длина регистрационного номера ККТ не более 16", "textRegNumber|0000|1|Регистрационный номер ККТ должен быть больше нуля",
                "textRegNumber|123456789012|1|Длина Регистрационного номера ККТ из налоговой не более 10",
                "textRegNumber|0000000123048402|1|Ошибка Регистрационного номера ККТ, ожидаемый номер '0000000123048401'",
                "textInnOfd||3|Не задан ИНН ОФД", "textInnOfd|ОФД|3|Задан ошибочный ИНН ОФД", "comboBoxOFD||3|Не задано Наименование ОФД",
                "checkedListBox_Taxes||5|Не задана Система", "checkedListBox_Taxes|3|5|Отменён \"Единый налог на вмененный доход\"",
                "checkedListBox_RegBase||7|Не задана причина Перерегистрации", "textUrlOFD||3|Не задан URL/IP Оператора фискальных данных",
                "textPortOFD|65001|3|Не задан Сетевой Порт для Оператора фискальных", "textUrlOISM||3|Не задан URL/IP Оператора инфо-системы",
                "textPortOISM|порт|3|Не задан Сетевой Порт для Оператора инфо-системы",
            }.Select(c => c.Split('|')).ToArray();
            // Each case is a field, a bad value, the page index and the start of the message. A
            // 16-digit number must equal the generated one, so "...402" is refused while "...401"
            // is expected; a 12-digit number is too long for the tax-office form, which allows at
            // most 10 digits.
            Ui.WithWizard((form, dialogs) =>
            {
                foreach (string[] c in cases)
                {
                    // Refilling for every case undoes the previous case's damage, including its
                    // checked items and radio choice.
                    FillValid(form);
                    // the next page's field is wrong too: the first one is reported
                    Ui.Fill(form, "textUrlOFD", "");
                    // For the server cases the OFD URL is restored, so the case's own field
                    // becomes the first bad one. For textUrlOFD the Fill below empties it again.
                    if (c[0] == "textUrlOFD" || c[0] == "textPortOFD" || c[0] == "textUrlOISM" || c[0] == "textPortOISM")
                        Ui.Fill(form, "textUrlOFD", "127.0.0.1");
                    // For the tax list, "3" is a marker for checking items 0 and 3, the second
                    // being the withdrawn system. For RegBase, re-registration with the reasons
                    // left cleared by FillValid is the error.
                    if (c[0] == "checkedListBox_Taxes")
                        Ui.Check(form, c[0], c[1] == "" ? new int[0] : new[] { 0, 3 });
                    else if (c[0] == "checkedListBox_RegBase")
                        Ui.Get<RadioButton>(form, "radioReRegistration").Checked = true;
                    else
                        Ui.Fill(form, c[0], c[1]);
                    TabFormException error = GetRegInfo(form, new SolrerexRegData());
                    // The field and value in the message identify which case failed.
                    Assert.True(error != null, c[0] + " " + c[1]);
                    Assert.StartsWith(c[3], error.Message);
                    // tabInx counts pages from 0.
                    Assert.Equal(int.Parse(c[2]), error.tabInx);
                    Assert.Equal(c[0], error.focusCtrl.Name);
                    // ЕНВД is taken off the list
                    if (c[1] == "3")
                        Assert.Equal(new object[] { SolrerexRegData.TAXEs[0] }, new System.Collections.ArrayList(Ui.Get<CheckedListBox>(form, c[0]).CheckedItems).ToArray());
                }
                // getRegInfo reports problems only by throwing; it shows no dialogs.
                Assert.Empty(dialogs);
            });
        }

        /// <summary>
        /// The result is 16 digits: the registration number padded to ten, then six more digits.
        /// For example, "123" becomes 0000000123 followed by 048401. The third case keeps the first
        /// ten digits of "123456789012".
        /// </summary>
        [Theory]
        [InlineData("123", "7701234567", Serial, "0000000123048401")]
        [InlineData("456", "500100732259", Serial, "0000000456011552")]
        // a number over 10 digits, an INN over 12 and a serial over 20 are cut
        [InlineData("123456789012", "7701234567", Serial, "1234567890057268")]
        [InlineData("1", "1234567890123", "123456789012345678901234", "0000000001035193")]
        public void GenerateRegNumber_IsTenDigitsAndCrcOfNumberInnAndSerial(string reg, string inn, string serial, string expected)
        {
            Assert.Equal(expected, MainForm.GenerateRegNumber(reg, inn, serial));
        }

        [Fact]
        public void Summary_ListsReasonsCashierOptionalDataTaxBaseModesAndServers()
        {
            // loadXml takes the serial and four answers in turn: registration data, OFD, OISM and
            // OKP. The empty OISM answer gives no OISM server line.
            var data = new SolrerexRegData();
            // BASE='2,32' gives reasons 02 and 32, T1062='0,5' gives tax systems 00 and 05, and
            // T1062_Base='5' names the base one. MODE='3' and ExtMODE='1' give the three usage
            // lines asserted below.
            data.loadXml(Serial, "<OK T1013='" + Serial + "' T1189='4' T1062='0,5' T1062_Base='5' MODE='3' ExtMODE='1' BASE='2,32' "
                + "CASHIER='Иванов' CASHIER_INN='770123456789'><T1048>ООО Ромашка</T1048><T1036>A-7</T1036><T1274>доп</T1274></OK>",
                "<OK OFD='127.0.0.1' PORT='1'/>", "<OK/>", "<OK OKP='127.0.0.1' PORT='1'/>");
            // A fresh controller is enough; regDataToTxt works only from the data passed in.
            string text = new SolrerexFormCtrl().regDataToTxt(data);
            Assert.StartsWith("Причины перерегистрации:\n    - 02. Замена ОФД\n    - 32. Иные причины\n\nПользователь:\n", text);
            Assert.Contains("    Наименование: ООО Ромашка\n", text);
            Assert.Contains("    Кассир: Иванов (ИНН: 770123456789)\nНомер автомата(Т1036): A-7\nДополнительный реквизит ОР(T1274): доп\n\nСистемы налогообложения:\n"
                + "    - 00. Общая (ОСН)\n    - 05. Патентная система налогообложения (Патент)\n\nБазовая СНО: Патентная система налогообложения (Патент)\n\n"
                + "Применение ККТ:\n    - Передача зашифрованных фискальных данных в ОФД\n    - Автономный режим ККТ\n    - Подакцизные товары\n\n", text);
            // Both servers point at port 1 and are shown as unreachable.
            Assert.Contains("Aдрес сайта ФНС: www.nalog.gov.ru\n\nСервер ОФД: 127.0.0.1:1 Нет соединения\nСервер ОКП: 127.0.0.1:1 Нет соединения\n", text);
            // T1189='4' is shown as FFD version 1.2.
            Assert.Contains("Версия ФФД ККТ: 1.2\n", text);
            // Only T1274 is given, and the separate "Дополнительные данные ОР" section must not
            // appear.
            Assert.DoesNotContain("Дополнительные данные ОР", text);
        }
    }
}
