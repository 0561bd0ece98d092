// Stands in for the fiscal register: the line speed of its serial port, for the wizard's search
// of the port and its baud rate.
using System.Globalization;

namespace FiscalDevice
{
    public partial class Register
    {
        /// <summary>
        /// The serial line speed from the COM setting (SET COM='115200'); the register hears a
        /// frame only at this speed.
        /// </summary>
        public int ComBaudRate
        {
            get
            {
                lock (sync)
                    return int.Parse(settings["COM"]["COM"], CultureInfo.InvariantCulture);
            }
        }
    }
}
