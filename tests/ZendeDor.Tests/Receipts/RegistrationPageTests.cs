/*
 * Drives the registration page of MainForm against the register fixture, in order: read empty
 * data, calculate and verify the number, register, re-register, and print the first report. Each
 * step depends on the register state left by the step before it, so the order of the steps
 * matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// Tests in the xUnit "ui" collection do not run in parallel with each other.
    /// </summary>
    [Collection("ui")]
    public class RegistrationPageTests : IClassFixture<RegisterStandIn>
    {
        readonly RegisterStandIn register;
        public RegistrationPageTests(RegisterStandIn register_) { register = register_; }

        [Fact]
        public void RegistrationPage_CalculatesNumber_Registers_ReRegisters_AndPrintsReport()
        {
            // dialogs collects the text of each message box the form shows.
            Ui.WithMainForm(register, (form, dialogs) =>
            {
                Ui.Lan(form, register);
                var grid = Ui.Get<DataGridView>(form, "Reg_data");
                var count = Ui.Get<NumericUpDown>(form, "RegData_numeric");
                Ui.Click(form, "Button_GetRegData_Click");
                // A freshly created register reports no registrations, so the counter reads 0.
                Assert.Equal(0m, count.Value);

                Assert.True(form.Command_OK(Solrerex.CMD.GET_VER, "?"));
                string serial = Ui.Answer(form).Attribute("SERIAL").Value;
                // Rows 0, 1, 2 and 12 of the grid hold the number, the INN, the user name and the
                // serial. Calculate reads rows 1 and 12 and writes the result into row 0.
                grid.Rows[0].Cells[0].Value = "25";
                grid.Rows[1].Cells[0].Value = "7701234567";
                grid.Rows[2].Cells[0].Value = "ООО Ромашка";
                grid.Rows[12].Cells[0].Value = serial;
                Ui.Click(form, "CalculateToolStripMenuItem_Click");
                string rn = (string)grid.Rows[0].Cells[0].Value;
                Assert.Equal(MainForm.GenerateRegNumber("25", "7701234567", serial), rn);
                Ui.Click(form, "VerifyToolStripMenuItem_Click");
                Assert.Contains("корректное", dialogs.Last());
                Assert.DoesNotContain("некорректное", dialogs.Last());
                // a check part past 65535 is an incorrect number, not an error of the program
                grid.Rows[0].Cells[0].Value = rn.Substring(0, 10) + "999999";
                Ui.Click(form, "VerifyToolStripMenuItem_Click");
                Assert.Contains("<999999> некорректное", dialogs.Last());
                grid.Rows[0].Cells[0].Value = rn;

                // Ticking this box fills row 8 with the tax service site.
                Ui.Get<CheckBox>(form, "RegDataSiteFNS_check").Checked = true;
                Assert.Equal("www.nalog.gov.ru", grid.Rows[8].Cells[0].Value);
                var taxes = Ui.Get<CheckedListBox>(form, "RegDataTax_checkedList");
                taxes.SetItemChecked(0, true);
                taxes.SetItemChecked(1, true);

                // the register's clock is a day ahead: the question is answered OK, the clock set
                Assert.True(form.Command_OK(Solrerex.CMD.SET_DATE, DateTime.Now.AddDays(1).ToString("yyyy-MM-dd")));
                // The re-registration box is unchecked, so this call performs a first
                // registration.
                Ui.Click(form, "Button_Reg_Click");
                Assert.Contains(dialogs, d => d == "Операция (пере)регистрации ККТ");
                Ui.Click(form, "Button_GetRegData_Click");
                Assert.Equal(1m, count.Value);
                // The second space-separated word of the info text starts with today's date. This
                // shows that the registration used the PC's date even though the register's own
                // clock was moved ahead.
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Ui.Get<TextBox>(form, "RegData_text").Text.Split(' ')[1]);
                Assert.Equal(rn, grid.Rows[0].Cells[0].Value);
                Assert.Equal("www.nalog.gov.ru", grid.Rows[8].Cells[0].Value);

                // re-registration for a new user name, reason 3
                var rereg = Ui.Get<CheckBox>(form, "RegData_check");
                // Reason index 2 appears as "3.Изм.наименования пользователя" once the data is
                // read back.
                rereg.Checked = true;
                Ui.Get<CheckedListBox>(form, "RegDataReason_checkedList").SetItemChecked(2, true);
                grid.Rows[2].Cells[0].Value = "ООО Ромашка и К";
                Ui.Click(form, "Button_Reg_Click");
                // The box is cleared before reading so that the next read can prove it sets the
                // box again from the register's data.
                rereg.Checked = false;
                Ui.Click(form, "Button_GetRegData_Click");
                Assert.Equal(2m, count.Value);
                Assert.True(rereg.Checked);
                Assert.Equal(new[] { "3.Изм.наименования пользователя" }, Ui.Get<CheckedListBox>(form, "RegDataReason_checkedList").CheckedItems.Cast<string>());
                Assert.Equal("ООО Ромашка и К", grid.Rows[2].Cells[0].Value);

                // the report of the first registration
                Ui.Get<CheckBox>(form, "BottomPrintOn_check").Checked = true;
                // The counter selects which registration report to print: 1 is the first
                // registration, which still carries the original user name.
                count.Value = 1;
                Ui.Click(form, "Button_PrintReRegTicket_Click");
                // The answer's LINES value above 5 shows that the report was actually printed.
                Assert.True(int.Parse(Ui.Answer(form).Attribute("LINES").Value) > 5);
                Assert.Contains("<T1048>ООО Ромашка</T1048>", Ui.Log(form));
            });
        }
    }
}
