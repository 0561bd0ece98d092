using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using ZendeDor.wizard;

namespace ZendeDor.Tests
{
    /// <summary>
    /// A register registered (INN 7701234567, tax systems 0 and 1) with a cashier and an open
    /// shift, as the Ticket page needs it.
    /// </summary>
    public class OpenShiftRegister : RegisterStandIn
    {
        public const string Inn = "7701234567";

        public OpenShiftRegister()
        {
            string serial = Ask("<GET VER='?'/>").Attribute("SERIAL").Value;
            Ask($"<REG BASE='0' T1062='0,1'><T1037>{MainForm.GenerateRegNumber("1", Inn, serial)}</T1037><T1018>{Inn}</T1018><T1048>ООО Ромашка</T1048></REG>");
            Ask("<SET CASHIER='Иванов' INN=''/>");
            Ask("<DO SHIFT='OPEN'/>");
        }

        public XElement Ask(string command)
        {
            new FiscalTcpClient("127.0.0.1", LanPort).exeCmd(command, out string answer, 5000);
            return XElement.Parse(answer);
        }
    }

    public static partial class Ui
    {
        /// <summary>
        /// Calls a MainForm handler as its control calls it.
        /// </summary>
        public static void Click(MainForm form, string handler) => Call(form, handler, null, EventArgs.Empty);

        public static XElement Answer(MainForm form) => form.x_answer.Root;

        /// <summary>
        /// The LAN connection to the register (its address is set again: ZendeDor.xml is shared).
        /// </summary>
        public static void Lan(MainForm form, RegisterStandIn register)
        {
            Get<TextBox>(form, "MainConnectionLanIP_text").Text = "127.0.0.1";
            Get<TextBox>(form, "MainConnectionLanPort_text").Text = register.LanPort.ToString();
            Get<RadioButton>(form, "MainConnectionLan_radio").Checked = true;
        }
    }
}
