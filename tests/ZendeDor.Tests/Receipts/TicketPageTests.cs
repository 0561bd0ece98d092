/*
 * These tests drive MainForm's Ticket page against a register that the fixture has already
 * registered and whose shift is open. They cover opening checks of each type, user, customer and
 * correction data, item options and agents, payments and totals, cash in and out, marked items,
 * and automatic receipts. Each test goes through WithTicketPage, which first cancels any check
 * left open by an earlier test. Results are checked in three places: the form's controls, the
 * form's log, and the register itself, queried directly through register.Ask. DocXml reads a
 * closed document back from the register so that its stored tags can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// All tests in the class share one register, so every test must leave it with its shift open
    /// and no check open.
    /// </summary>
    [Collection("ui")]
    public class TicketPageTests : IClassFixture<OpenShiftRegister>
    {
        readonly OpenShiftRegister register;
        public TicketPageTests(OpenShiftRegister register_) { register = register_; }

        /// <summary>
        /// This is a short form of Ui.Get for MainForm controls.
        /// </summary>
        static T C<T>(MainForm form, string name) => Ui.Get<T>(form, name);

        /// <summary>
        /// Price and quantity go into NumericUpDown controls, so the form works out the amount from
        /// them; for example, 12.34 times 2.5 gives 30.85.
        /// </summary>
        static void Item(MainForm form, string name, decimal price, decimal qty)
        {
            C<TextBox>(form, "textBox_ItemName").Text = name;
            C<NumericUpDown>(form, "numeric_ItemPrice").Value = price;
            C<NumericUpDown>(form, "numeric_ItemQty").Value = qty;
        }

        /// <summary>
        /// ЧЕК, then НАЧАТЬ, as the open button is pressed twice.
        /// </summary>
        static void Open(MainForm form)
        {
            // The button text is reset first because the handler chooses its action from the
            // current text. The first press turns the text into "НАЧАТЬ", and the second press
            // opens the check.
            C<Button>(form, "button_CheckOpen").Text = "ЧЕК";
            Ui.Click(form, "Button_CheckOpen_Click");
            Assert.True("НАЧАТЬ" == C<Button>(form, "button_CheckOpen").Text, Ui.Log(form));
            Ui.Click(form, "Button_CheckOpen_Click");
        }

        /// <summary>
        /// MainForm on the Ticket page, connected to the register over LAN, with no check open.
        /// </summary>
        void WithTicketPage(Action<MainForm, List<string>> test)
        {
            // This cancel goes straight to the register, because a check left open by an earlier
            // test would block opening a new one.
            register.Ask("<DO CHECK='CANCEL'/>");
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Ui.Lan(form, register);
                C<TabControl>(form, "tabControl_Main").SelectedTab = C<TabPage>(form, "Ticket_page");
                test(form, dialogs);
            });
        }

        /// <summary>
        /// Asks the register for the length of document X:number, then reads up to 1024 bytes of it
        /// as hex. It converts the hex to bytes and decodes them as windows-1251 before parsing the
        /// XML.
        /// </summary>
        XElement DocXml(int number)
        {
            int length = int.Parse(register.Ask($"<GET DOC='X:{number}'/>").Attribute("LENGTH").Value);
            string data = register.Ask($"<READ OFFSET='20000000' LENGTH='{Math.Min(length, 1024)}'/>").Value;
            return XElement.Parse(System.Text.Encoding.GetEncoding("windows-1251").GetString(MainForm.Hex2byte(data)));
        }

        [Fact]
        public void OpenCheck_EachTypeAndTaxSystem_WithUserRequisite_CustomerOptionsAndCorrection()
        {
            WithTicketPage((form, dialogs) =>
            {
                C<CheckBox>(form, "checkBox_Ticket_User").Checked = true;
                var user = C<Ticket_UserForm>(form, "User_Data");
                Ui.Get<TextBox>(user, "textBox_T1085").Text = "Код";
                Ui.Get<TextBox>(user, "textBox_T1086").Text = "15";
                // Four types times three tax systems gives 12 attempts. For each type, tax systems
                // 0 and 1 open a check that is then cancelled, and tax system 2 is refused.
                foreach (int type in new[] { 1, 2, 3, 4 })
                    foreach (int tax in new[] { 0, 1, 2 })
                    {
                        C<RadioButton>(form, $"TicketType{type}_radio").Checked = true;
                        C<RadioButton>(form, $"TicketTax{tax}_radio").Checked = true;
                        C<Button>(form, "button_CheckOpen").Text = "ЧЕК";
                        Ui.Click(form, "Button_CheckOpen_Click");
                        // GET DOC='0' describes the current open document: STATE 1 means a check
                        // is open.
                        XElement doc = register.Ask("<GET DOC='0'/>");
                        // tax system 2 is not registered: the register refuses the check
                        Assert.Equal(tax == 2 ? "0" : "1", doc.Attribute("STATE").Value);
                        if (tax == 2) continue;
                        Assert.Equal(type.ToString(), doc.Attribute("TYPE").Value);
                        Ui.Click(form, "MainDocumentCancel_button_Click");
                    }
                // The user requisite was sent in the nested-tag form when the checks were opened.
                Assert.Contains("<T1084><T1085>Код</T1085><T1086>15</T1086></T1084>", Ui.Log(form));

                TicketRadio(form, 1, 1);
                Open(form);
                Ui.Get<TextBox>(C<Ticket_CustomerForm>(form, "Customer_Data"), "textBox_T1008").Text = "+79001234567";
                Ui.Get<TextBox>(C<Ticket_CustomerForm>(form, "Customer_Data"), "textBox_T1227").Text = "Петров П.П.";
                Ui.Click(form, "Button_CheckCustomer_Click");
                Ui.Get<TextBox>(C<Ticket_OptionForm>(form, "Option_Data"), "textBox_T1192").Text = "ДОП-1";
                Ui.Click(form, "Button_CheckOptions_Click");
                // The answer to the options command reports DATA 3.
                Assert.Equal("3", Ui.Answer(form).Attribute("DATA").Value);
                Item(form, "Хлеб", 45, 2);
                Ui.Click(form, "Button_AddItem_Click");
                Ui.Click(form, "Button_Payment_Click");
                Ui.Click(form, "Button_CheckEnd_Click");
                Ui.Click(form, "Button_CheckClose_Click");
                XElement receipt = DocXml(int.Parse(Ui.Answer(form).Attribute("FD").Value));
                // Totals are stored in hundredths: 45.00 times 2 gives 90.00, which is 9000.
                Assert.Equal("9000", receipt.Element("T1020").Value);
                Assert.Equal("+79001234567", receipt.Element("T1008").Value);
                // T1256 holds escaped XML as its text, so the escapes are undone before the text
                // is compared.
                Assert.Equal("<T1227>Петров П.П.</T1227>", receipt.Element("T1256").Value.Replace("&lt;", "<").Replace("&gt;", ">"));
                Assert.Equal("ДОП-1", receipt.Element("T1192").Value);

                // a correction of an income by order 12 of the day before
                C<CheckBox>(form, "checkBox_Ticket_User").Checked = false;
                var corr = C<Ticket_CorrectionForm>(form, "Correction_Data");
                // Combo index 1 is stored as T1173 1, as the last assertion confirms.
                Ui.Get<ComboBox>(corr, "comboBox_T1173").SelectedIndex = 1;
                Ui.Get<TextBox>(corr, "textBox_T1179").Text = "12";
                Ui.Click(form, "Button_CheckCorr_Click");
                Item(form, "Недобитая выручка", 150, 1);
                Ui.Click(form, "Button_AddItem_Click");
                // For a correction, the payment step itself closes the document and answers with
                // TOTAL and FD, with no separate end or close step.
                Ui.Click(form, "Button_Payment_Click");
                XElement done = Ui.Answer(form);
                // 150.00 times 1 gives 15000 hundredths.
                Assert.Equal("15000", done.Attribute("TOTAL").Value);
                // The register stores this correction document with TYPE 31.
                Assert.Equal("31", register.Ask($"<GET DOC='{done.Attribute("FD").Value}'/>").Attribute("TYPE").Value);
                Assert.Equal("1", DocXml(int.Parse(done.Attribute("FD").Value)).Element("T1173").Value);
            });
        }

        static void TicketRadio(MainForm form, int type, int tax)
        {
            C<RadioButton>(form, $"TicketType{type}_radio").Checked = true;
            C<RadioButton>(form, $"TicketTax{tax}_radio").Checked = true;
        }

        [Fact]
        public void AddItem_WithItemOptionsAndAgent_ShowsRegisterTotal_AndItemWithoutNameIsRefused()
        {
            WithTicketPage((form, dialogs) =>
            {
                // The test cancels its check at the end, so nothing it adds is closed.
                TicketRadio(form, 1, 0);
                Open(form);
                Item(form, "Сыр", 12.34m, 2.5m);
                // The form computes the amount from price times quantity before anything is sent:
                // 12.34 times 2.5 gives 30.85.
                Assert.Equal(30.85m, C<NumericUpDown>(form, "numeric_ItemAmount").Value);
                C<CheckBox>(form, "checkBox_ItemOptions").Checked = true;
                // While item options are shown, the payment panel is hidden. It comes back once
                // the item is added.
                Assert.False(C<Panel>(form, "panel_TicketPay").Visible);
                C<ComboBox>(form, "comboBox_ItemMeasure").SelectedIndex = 2;
                C<ComboBox>(form, "comboBox_ItemNDS").SelectedIndex = 1;
                C<ComboBox>(form, "comboBox_ItemType").SelectedIndex = 2;
                C<ComboBox>(form, "comboBox_PaymentType").SelectedIndex = 4;
                C<NumericUpDown>(form, "numeric_ItemExcise").Value = 1.5m;
                C<TextBox>(form, "textBox_ItemCountry").Text = "643";
                C<TextBox>(form, "textBox_ItemCustomNo").Text = "10702070/010124/0000001";
                var agent = C<Ticket_ItemOptionForm>(form, "Ticket_ItemOption");
                Ui.Get<ComboBox>(agent, "comboBox_T1222").SelectedIndex = 7;
                Ui.Get<TextBox>(agent, "textBox_T1226").Text = "7707083893";
                Ui.Click(form, "Button_ItemAgent_Click");
                Assert.True(C<CheckBox>(form, "checkBox_Agent").Checked);
                Ui.Click(form, "Button_AddItem_Click");
                // Money is sent in hundredths: price 1234, total 3085, excise 1.5 as T1229 150.
                // Tax index 1 becomes Tax 2, unit index 2 becomes Unit 11, and type and mode keep
                // their indexes, 2 and 4.
                Assert.Contains("ADD ITEM='2.5' Tax='2' Price='1234' Total='3085' Unit='11' Type='2' Mode='4' T1229='150' T1230='643' T1231='10702070/010124/0000001'", Ui.Log(form));
                // Agent combo index 7 is sent as T1222 64.
                Assert.Contains("<T1222>64</T1222><T1226>7707083893</T1226>", Ui.Log(form));
                Assert.Equal("1", C<TextBox>(form, "textBox_ItemCnt_Check").Text);
                Assert.Equal("30.85", C<TextBox>(form, "textBox_Total_Check").Text);
                Assert.True(C<Panel>(form, "panel_TicketPay").Visible);

                C<CheckBox>(form, "checkBox_Agent").Checked = false;
                // The agent box is cleared so that the refusal comes only from the empty name.
                Item(form, "", 10, 1);
                Ui.Click(form, "Button_AddItem_Click");
                Assert.Equal("1", C<TextBox>(form, "textBox_ItemCnt_Check").Text);
                // The register refuses the nameless item with error number 9, and the item count
                // stays at 1.
                Assert.Equal("9", Ui.Answer(form).Attribute("No").Value);
                Ui.Click(form, "MainDocumentCancel_button_Click");
            });
        }

        [Fact]
        public void TotalPaymentsEndClose_ShowRegisterTotals_ThenCashInOut()
        {
            WithTicketPage((form, dialogs) =>
            {
                TicketRadio(form, 1, 0);
                Open(form);
                Item(form, "Молоко", 100.55m, 1);
                Ui.Click(form, "Button_AddItem_Click");
                Item(form, "Кефир", 49.99m, 2);
                Ui.Click(form, "Button_AddItem_Click");
                Ui.Click(form, "Button_Total_Click");
                Assert.Equal("2", C<TextBox>(form, "textBox_ItemCnt_Check").Text);
                // 100.55 plus 2 times 49.99 gives 200.53, and 0.53 of it is reported as the
                // rounding part.
                Assert.Equal("200.53", C<TextBox>(form, "textBox_Total_Check").Text);
                Assert.Equal("0.53", C<TextBox>(form, "textBox_Round_Check").Text);

                // The 0.53 discount brings the total to 200.00. The payments add up to 210.00, so
                // the change is 10.00, which is 1000.
                C<NumericUpDown>(form, "numeric_Discount").Value = 0.53m;
                C<NumericUpDown>(form, "numeric_PayCash").Value = 60;
                C<NumericUpDown>(form, "numeric_PayBeznal").Value = 100;
                C<NumericUpDown>(form, "numeric_PayAvans").Value = 20;
                C<NumericUpDown>(form, "numeric_PayCredit").Value = 10;
                C<NumericUpDown>(form, "numeric_PayBonus").Value = 20;
                var beznal = C<Ticket_BeznalForm>(form, "Ticket_Beznal");
                // All three non-cash extras are requested, with SBP carrying its own identifier.
                beznal.Set = beznal.SetSBP = beznal.Set12345 = true;
                Ui.Get<TextBox>(beznal, "textBox_SBP").Text = "A1B2C3";
                Ui.Click(form, "Button_Beznal_Click");
                Ui.Click(form, "Button_Payment_Click");
                Assert.Equal("1000", Ui.Answer(form).Attribute("CHANGE").Value);
                Ui.Click(form, "Button_CheckEnd_Click");
                Ui.Click(form, "Button_CheckClose_Click");
                XElement receipt = DocXml(int.Parse(Ui.Answer(form).Attribute("FD").Value));
                Assert.Equal("20000", receipt.Element("T1020").Value);
                // The cash part is 60.00 minus the 10.00 change, which is 50.00, or 5000.
                Assert.Equal("5000", receipt.Element("T1031").Value);
                Assert.Equal("10000", receipt.Element("T1081").Value);
                Assert.Contains("<T1082>2</T1082>", receipt.Element("T1235").Value.Replace("&lt;", "<").Replace("&gt;", ">"));
                // Closing the check resets all three flags, so the extras do not carry over to the
                // next check.
                Assert.False(beznal.Set || beznal.SetSBP || beznal.Set12345);

                long cash = long.Parse(register.Ask("<GET INFO='2'/>").Attribute("CASH").Value);
                C<NumericUpDown>(form, "numericUpDown_CashInOut").Value = 500.25m;
                // The same handler serves both buttons and takes its direction from the sender.
                Ui.Call(form, "Button_CashIn_Click", C<Button>(form, "CashIn_button"), EventArgs.Empty);
                C<NumericUpDown>(form, "numericUpDown_CashInOut").Value = 100;
                Ui.Call(form, "Button_CashIn_Click", C<Button>(form, "CashOut_button"), EventArgs.Empty);
                // 500.25 in minus 100 out gives a net 400.25, or 40025 hundredths.
                Assert.Equal(cash + 40025, long.Parse(register.Ask("<GET INFO='2'/>").Attribute("CASH").Value));
            });
        }

        [Fact]
        public void MarkedItem_CheckedInFnAndOism_JoinsTheCheck_AndClearAll()
        {
            WithTicketPage((form, dialogs) =>
            {
                // The mark combo offers prepared codes, and the test selects them by index: 0,
                // then 2, then 4.
                var mark = C<ComboBox>(form, "comboBox_Mark");
                var response = Ui.Get<RichTextBox>(C<ResponseForm>(form, "Response_Form"), "richTextBox_Response");
                // Row 1 of the OISM settings must point at the fixture's OISM port, or the online
                // check would go elsewhere.
                Assert.Equal(register.OismPort.ToString(), C<DataGridView>(form, "SetupOISMdata").Rows[1].Cells[0].Value.ToString());
                TicketRadio(form, 1, 0);
                Open(form);
                mark.SelectedIndex = 0;
                Ui.Call(form, "ComboBox_Mark_TextClick", mark, EventArgs.Empty);
                // The combo shows the group separator as the text \x1D, so it is turned back into
                // the control character before the code ID is computed.
                Assert.Equal(ItemCode.GetKMID(mark.Text.Replace("\\x1D", "\u001D")), C<TextBox>(form, "textBox_ItemCode").Text);
                // the FN test alone, then the check before the receipt with the OISM
                Ui.Click(form, "Button_MarkVerify_Click");
                Assert.Contains("[+] результат проверки КП КМ положительный", response.Text);
                C<CheckBox>(form, "checkBox_PreCheck").Checked = true;
                // With pre-check set, the code is also sent to the OISM and the mark is kept in
                // the register for the next item, so KEEP becomes 1.
                Ui.Click(form, "Button_MarkVerify_Click");
                Assert.Contains("КМ передан в ОИСМ для проверки. Получен ответ.", response.Text);
                Assert.Contains("Марка сохранена для чека.", response.Text);
                Assert.Equal("1", register.Ask("<GET INFO='M'/>").Attribute("KEEP").Value);

                C<CheckBox>(form, "checkBox_ItemOptions").Checked = true;
                Item(form, "Ботинки", 3000, 1);
                Ui.Click(form, "Button_AddItem_Click");
                Assert.Contains("Марка добавлена в чек.", response.Text);
                // the next code is checked while it is added
                C<CheckBox>(form, "checkBox_PreCheck").Checked = false;
                C<CheckBox>(form, "checkBox_ItemOptions").Checked = true;
                mark.SelectedIndex = 2;
                Ui.Call(form, "ComboBox_Mark_TextClick", mark, EventArgs.Empty);
                Item(form, "Вода", 50, 1);
                Ui.Click(form, "Button_AddItem_Click");
                Assert.Equal("2", C<TextBox>(form, "textBox_ItemCnt_Check").Text);
                int pending = int.Parse(register.Ask("<GET INFO='N'/>").Attribute("PENDING").Value);
                Ui.Click(form, "Button_Payment_Click");
                Ui.Click(form, "Button_CheckEnd_Click");
                Ui.Click(form, "Button_CheckClose_Click");
                // Closing a check that carries marked items adds one to the register's PENDING
                // count.
                Assert.Equal(pending + 1, int.Parse(register.Ask("<GET INFO='N'/>").Attribute("PENDING").Value));

                mark.SelectedIndex = 4;
                C<CheckBox>(form, "checkBox_PreCheck").Checked = true;
                // A mark is verified and kept with no item added, so the clear buttons have
                // something to remove.
                Ui.Click(form, "Button_MarkVerify_Click");
                Assert.Equal("1", register.Ask("<GET INFO='M'/>").Attribute("KEEP").Value);
                Ui.Click(form, "Button_ClearLast_Click");
                Ui.Click(form, "Button_ClearAll_Click");
                // Clearing removes the kept mark. No "nothing saved" message appears, which shows
                // that the first clear found a mark.
                Assert.Equal("0", register.Ask("<GET INFO='M'/>").Attribute("KEEP").Value);
                Assert.DoesNotContain(dialogs, d => d.Contains("Нет сохраненных"));
            });
        }

        [Fact]
        public void MarkedItem_InNoCheckAndAutonomousModes_AsksOrSaysBeforeSkippingOism()
        {
            // The register is reconfigured with its shift closed. The finally block restores BASE
            // 3 and reopens the shift so that the shared fixture stays usable.
            register.Ask("<DO CHECK='CANCEL'/>");
            register.Ask("<DO SHIFT='CLOSE'/>");
            register.Ask("<REG BASE='3' DINE='1'/>");
            register.Ask("<DO SHIFT='OPEN'/>");
            try
            {
                // Every message box is answered with Cancel.
                Ui.WithMainForm(register, text => DialogResult.Cancel, (form, dialogs) =>
                {
                    Ui.Lan(form, register);
                    var response = Ui.Get<RichTextBox>(C<ResponseForm>(form, "Response_Form"), "richTextBox_Response");
                    // Reading the registration data lets the form take in the register's new mode
                    // before any items are added.
                    Ui.Click(form, "Button_GetRegData_Click");
                    // Result display is turned off, yet one result dialog is still expected.
                    C<CheckBox>(form, "checkBox_ShowResult").Checked = false;
                    TicketRadio(form, 1, 0);
                    Open(form);
                    foreach (int code in new[] { 0, 2 })
                    {
                        // the second code in autonomous mode
                        C<CheckBox>(form, "checkBox_Autonom").Checked = code == 2;
                        C<CheckBox>(form, "checkBox_ItemOptions").Checked = true;
                        C<ComboBox>(form, "comboBox_Mark").SelectedIndex = code;
                        Ui.Call(form, "ComboBox_Mark_TextClick", C<ComboBox>(form, "comboBox_Mark"), EventArgs.Empty);
                        Item(form, "Пиво", 120, 1);
                        Ui.Click(form, "Button_AddItem_Click");
                        Assert.Contains(code == 0 ? "В настройках установлен режим без проверки КМ" : "Автономный режим ККТ. Пропускаем проверку в ОИСМ...", response.Text);
                    }
                    // The only dialog across both items is the mark results box. Neither mode asks
                    // any further question.
                    Assert.Equal(new[] { "Результаты проверки КМ" }, dialogs);
                    Assert.Equal("2", C<TextBox>(form, "textBox_ItemCnt_Check").Text);
                });
            }
            finally
            {
                register.Ask("<DO CHECK='CANCEL'/>");
                register.Ask("<DO SHIFT='CLOSE'/>");
                register.Ask("<REG BASE='3'/>");
                register.Ask("<DO SHIFT='OPEN'/>");
            }
        }

        [Fact]
        public void RunSales_AndAutomaticReceipts_CloseChecks_ThenNoCheckOnClosedShift()
        {
            WithTicketPage((form, dialogs) =>
            {
                TicketRadio(form, 1, 0);
                // RECEIPTS is read first so that the closed checks can be counted by the
                // difference.
                int receipts = int.Parse(register.Ask("<GET INFO='0'/>").Attribute("RECEIPTS").Value);
                Item(form, "Чай", 80, 1);
                C<NumericUpDown>(form, "numeric_PayCash").Value = 100;
                // RunSales opens, fills, pays and closes a check in one step: 100.00 cash for
                // 80.00 gives 20.00 change, or 2000.
                Ui.Click(form, "Button_RunSales_Click");
                Assert.Equal("2000", Ui.Answer(form).Attribute("CHANGE").Value);
                // the Test page's automatic receipts: their controls are enabled by hotkey 3 there only
                Ui.Get<TabControl>(form, "tabControl_Main").SelectedTab = Ui.Get<TabPage>(form, "Test_Page");
                // 0x0312 is the Windows WM_HOTKEY message, with hotkey id 3 in wParam. The test
                // passes it straight to WndProc.
                object[] hotkey = { Message.Create(form.Handle, 0x0312, (IntPtr)3, IntPtr.Zero) };
                Ui.Call(form, "WndProc", hotkey);
                Assert.True(C<Button>(form, "TestAutoReceipt_button").Enabled);
                Assert.True(C<NumericUpDown>(form, "TestAutoReceiptRepeat_numeric").Enabled);
                C<NumericUpDown>(form, "TestAutoReceiptItems_numeric").Value = 3;
                C<NumericUpDown>(form, "TestAutoReceiptRepeat_numeric").Value = 2;
                C<Button>(form, "TestAutoReceipt_button").PerformClick();
                // The last automatic receipt reports a TOTAL of 240.00.
                Assert.Equal("24000", Ui.Answer(form).Attribute("TOTAL").Value);
                // The three new receipts are the run-sales check and two automatic repeats.
                Assert.Equal(receipts + 3, int.Parse(register.Ask("<GET INFO='0'/>").Attribute("RECEIPTS").Value));

                Ui.Click(form, "MainShiftClose_button_Click");
                try
                {
                    // With the shift closed, the open handler is refused: the text stays "ЧЕК" and
                    // the answer has error number 2. The finally block reopens the shift for the
                    // remaining tests.
                    C<Button>(form, "button_CheckOpen").Text = "ЧЕК";
                    Ui.Click(form, "Button_CheckOpen_Click");
                    Assert.Equal("ЧЕК", C<Button>(form, "button_CheckOpen").Text);
                    Assert.Equal("2", Ui.Answer(form).Attribute("No").Value);
                }
                finally { Ui.Click(form, "MainShiftOpen_button_Click"); }
            });
        }
    }
}
