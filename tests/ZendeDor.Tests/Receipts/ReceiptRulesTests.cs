/*
 * These tests check how receipt data is built: the registration number and the XML fragments that
 * the receipt dialogs produce. The first test checks that GenerateRegNumber lays out fixed-width
 * fields and appends a CRC16 check part. The second test fills the controls of each dialog by
 * name. It then reads the built properties and checks that empty fields are left out and that text
 * is XML-escaped.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZendeDor.Tests
{
    [Collection("ui")]
    public class ReceiptRulesTests
    {
        /// <summary>
        /// The expected rest is the INN zero-padded to 12 characters followed by the serial
        /// zero-padded to 20. For example, "7701234567" becomes "007701234567", and a 25-character
        /// serial keeps only its first 20 characters.
        /// </summary>
        [Theory]
        [InlineData("25", "7701234567", "001021000012345", "0000000025", "00770123456700000001021000012345")]
        [InlineData("123456789012345", "123456789012345", "1234567890123456789012345", "1234567890", "12345678901212345678901234567890")]
        public void GenerateRegNumber_PadsOrCutsFields_AndAddsSixDigitCrc(string reg, string inn, string ser, string head, string rest)
        {
            string rn = MainForm.GenerateRegNumber(reg, inn, ser);
            // The result is 10 head characters plus a 6-digit check part. The CRC16 is at most
            // 65535, so "000000" always fills exactly 6 digits.
            Assert.Equal(16, rn.Length);
            // The head is the registration value left-padded with zeros to 10 characters ("25"
            // gives "0000000025"). A longer value keeps its first 10 characters.
            Assert.StartsWith(head, rn);
            // The CRC is computed over the ASCII bytes of all 42 padded characters, but only the
            // head is kept in the number itself.
            Assert.Equal(MainForm.CRC16_CCITT(Encoding.ASCII.GetBytes(head + rest)).ToString("000000"), rn.Substring(10));
        }

        /// <summary>
        /// This helper reads a private control of a dialog by its field name through Ui.Get.
        /// </summary>
        static T Field<T>(object form, string name) => Ui.Get<T>(form, name);

        [Fact]
        public void Dialogs_BuildTheirTags_LeavingEmptyFieldsOut() => Ui.RunSta(() =>
        {
            var user = new Ticket_UserForm();
            Field<TextBox>(user, "textBox_T1085").Text = "A&B";
            Field<TextBox>(user, "textBox_T1086").Text = "15";
            // newFirmware selects the output format. When it is true, the values are nested tags
            // inside T1084 and the attribute string is empty. When it is false, the same values
            // become attributes and the tag form is empty.
            typeof(Ticket_UserForm).GetField("newFirmware", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(user, true);
            Assert.Equal("<T1084><T1085>A&amp;B</T1085><T1086>15</T1086></T1084>", user.UserOptionValue);
            Assert.Equal("", user.UserOptionAttributes);
            typeof(Ticket_UserForm).GetField("newFirmware", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(user, false);
            Assert.Equal("", user.UserOptionValue);
            Assert.Equal(" T1085='A&amp;B' T1086='15'", user.UserOptionAttributes);

            var customer = new Ticket_CustomerForm();
            Field<TextBox>(customer, "textBox_T1008").Text = "a@b.ru";
            Assert.Equal("<T1008>a@b.ru</T1008>", customer.Value);
            // Choosing combo index 0 adds a T1256 block whose T1245 value is 21.
            Field<ComboBox>(customer, "comboBox_T1245").SelectedIndex = 0;
            Assert.Equal("<T1008>a@b.ru</T1008><T1256><T1245>21</T1245></T1256>", customer.Value);

            var corr = new Ticket_CorrectionForm();
            Field<DateTimePicker>(corr, "dateTimePicker_T1178").Value = new DateTime(2024, 3, 5);
            // T1173 defaults to 0, and the date is written as dd.MM.yyyy.
            Assert.Equal("<T1173>0</T1173><T1174><T1178>05.03.2024</T1178></T1174>", corr.Value);

            var agent = new Ticket_ItemOptionForm();
            Assert.Equal("", agent.Value);
            Field<ComboBox>(agent, "comboBox_T1222").SelectedIndex = 1;
            Field<TextBox>(agent, "textBox_T1171").Text = "+74951234567";
            Assert.Equal("<T1222>1</T1222><T1224><T1171>+74951234567</T1171></T1224>", agent.Value);

            var beznal = new Ticket_BeznalForm();
            // The sum 123.45 is sent in hundredths as "12345". Combo index 2 becomes T1082 value
            // 3, and "<" and ">" in the text are escaped.
            Field<NumericUpDown>(beznal, "numeric_Sum").Value = 123.45m;
            Field<ComboBox>(beznal, "comboBox_T1082").SelectedIndex = 2;
            Field<TextBox>(beznal, "textBox_T1083").Text = "ID<1>";
            Assert.Equal("12345", beznal.BeznalValue);
            Assert.Equal("<T1082>3</T1082><T1083>ID&lt;1&gt;</T1083>", beznal.BeznalOption);

            var options = new Ticket_OptionForm();
            Field<TextBox>(options, "textBox_T1117").Text = "shop@x.ru";
            Assert.Equal("<T1117>shop@x.ru</T1117>", options.Value);
        });
    }
}
