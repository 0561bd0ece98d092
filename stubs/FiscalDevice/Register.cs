// Stands in for the fiscal register (KKT with its fiscal storage FN): the state the XML commands
// set and read, and the dispatcher that turns one command into one answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FiscalDevice
{
    /// <summary>
    /// Thrown by a handler to answer &lt;ERROR No='code'/&gt;.
    /// </summary>
    public class FnError : Exception
    {
        public readonly int Code;
        public FnError(int code, string why = null) : base(why ?? ("FN error " + code)) { Code = code; }
    }

    public partial class Register
    {
        // FN error codes used in answers (the program's SolrerexErrCodes list)
        public const int ERR_UNKNOWN = 1, ERR_STATE = 2, ERR_DATE = 7, ERR_NO_DATA = 8, ERR_PARAM = 9,
            ERR_OFD_TICKET = 0x20, ERR_KEYS = 0x23;

        public const string PHASE_READY = "0x01", PHASE_FISCAL = "0x03", PHASE_CLOSED = "0x07";

        private readonly object sync = new object();
        private readonly Dictionary<string, Func<XElement, XElement>> handlers = new Dictionary<string, Func<XElement, XElement>>();
        private readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public Register(Options options)
        {
            opt = options;
            serial = options.Serial;
            fnNumber = options.FnNumber;
            firmware = Messages.InitialFirmware(options.Version, options.FirmwareSize);
            ResetSettings();
            AddHandlers();
        }

        /// <summary>
        /// A handler is found by "NAME:FIRSTATTRIBUTE" first, then by "NAME" alone.
        /// </summary>
        private void On(string key, Func<XElement, XElement> handler)
        {
            handlers[key.ToUpperInvariant()] = handler;
        }

        public string Execute(string command)
        {
            XElement cmd;
            try
            {
                cmd = XElement.Parse(command.Trim());
            }
            catch (Exception)
            {
                return Error(ERR_UNKNOWN);
            }
            string name = cmd.Name.LocalName.ToUpperInvariant();
            XAttribute first = cmd.Attributes().FirstOrDefault();
            Func<XElement, XElement> handler;
            if (!(first != null && handlers.TryGetValue(name + ":" + first.Name.LocalName.ToUpperInvariant(), out handler))
                && !handlers.TryGetValue(name, out handler))
            {
                return Error(ERR_UNKNOWN);
            }
            lock (sync)
            {
                try
                {
                    return Write(handler(cmd));
                }
                catch (FnError e)
                {
                    return Error(e.Code);
                }
                catch (FormatException)
                {
                    return Error(ERR_PARAM);
                }
                catch (OverflowException)
                {
                    return Error(ERR_PARAM);
                }
                catch (Exception e)
                {
                    Console.WriteLine("register: " + e);
                    return Error(ERR_PARAM);
                }
            }
        }

        #region answers
        public static string Error(int code)
        {
            return $"<ERROR No='{code}'/>";
        }

        /// <summary>
        /// &lt;OK/&gt; with the given attributes; null values are left out.
        /// </summary>
        private static XElement Ok(params object[] nameValue)
        {
            var ok = new XElement("OK");
            for (int i = 0; i + 1 < nameValue.Length; i += 2)
            {
                if (nameValue[i + 1] != null)
                    ok.SetAttributeValue((string)nameValue[i], Convert.ToString(nameValue[i + 1], CultureInfo.InvariantCulture));
            }
            return ok;
        }

        private static XElement OkHex(byte[] data, params object[] nameValue)
        {
            XElement ok = Ok(nameValue);
            ok.SetAttributeValue("LENGTH", data.Length);
            ok.Add(Messages.Hex(data));
            return ok;
        }

        /// <summary>
        /// Writes the answer the way the register does: single quotes, no declaration, no indent.
        /// </summary>
        public static string Write(XElement e)
        {
            var sb = new StringBuilder();
            sb.Append('<').Append(e.Name.LocalName);
            foreach (XAttribute a in e.Attributes())
                sb.Append(' ').Append(a.Name.LocalName).Append("='").Append(Escape(a.Value, true)).Append('\'');
            if (!e.Nodes().Any())
                return sb.Append("/>").ToString();
            sb.Append('>');
            foreach (XNode n in e.Nodes())
            {
                if (n is XElement child)
                    sb.Append(Write(child));
                else if (n is XText text)
                    sb.Append(Escape(text.Value, false));
            }
            return sb.Append("</").Append(e.Name.LocalName).Append('>').ToString();
        }

        private static string Escape(string s, bool attribute)
        {
            s = s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            return attribute ? s.Replace("'", "&apos;") : s;
        }
        #endregion

        #region command arguments
        private static string Attr(XElement cmd, string name)
        {
            // attribute names are matched without regard to case: the wizard sends Time='..'
            return cmd.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        private static string Child(XElement cmd, string name)
        {
            return cmd.Elements().FirstOrDefault(a => string.Equals(a.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        private static string FirstValue(XElement cmd)
        {
            return cmd.Attributes().FirstOrDefault()?.Value ?? "";
        }

        private static long Number(string value, long def = -1)
        {
            if (string.IsNullOrEmpty(value))
                return def;
            long n;
            if (!long.TryParse(value.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
                throw new FnError(ERR_PARAM);
            return n;
        }

        private static bool IsQuery(string value)
        {
            return value == "?" || value == "X" || value == "";
        }

        private static void Require(bool condition, int code)
        {
            if (!condition)
                throw new FnError(code);
        }
        #endregion
    }
}
