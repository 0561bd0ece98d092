// Stands in for the fiscal register: messages to the OFD, notices to the OISM, marking code
// checks and OKP key updates, read out in hex blocks and answered by loading the server's reply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        private void AddExchangeHandlers()
        {
            On("DO:OFD", Ofd);
            On("DO:OISM", Oism);
            On("DO:OKP", Okp);
            On("DO:MARK", Mark);
        }

        /// <summary>
        /// A hex block of a message: OFFSET and LENGTH from the command, at most what is left.
        /// </summary>
        private XElement ReadBlock(byte[] message, XElement c)
        {
            Require(message != null, ERR_STATE);
            long offset = Number(Attr(c, "OFFSET"), 0), length = Number(Attr(c, "LENGTH"), 500);
            Require(offset >= 0 && offset < message.Length && length > 0 && length <= 1024, ERR_PARAM);
            int n = (int)Math.Min(length, message.Length - offset);
            byte[] block = new byte[n];
            Array.Copy(message, offset, block, 0, n);
            return OkHex(block, "OFFSET", offset);
        }

        /// <summary>
        /// The server's reply as LOAD carries it: hex body, LENGTH in bytes.
        /// </summary>
        private static byte[] Loaded(XElement c)
        {
            byte[] data = Messages.FromHex(c.Value.Trim());
            Require(data != null && data.Length > 0 && data.Length == Number(Attr(c, "LENGTH"), data.Length), ERR_PARAM);
            return data;
        }

        #region OFD
        private XElement Ofd(XElement c)
        {
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "BEGIN":
                    ofdDoc = docs.FirstOrDefault(d => !d.Sent);
                    Require(ofdDoc != null, ERR_NO_DATA);
                    ofdMessage = Messages.OfdMessage(fnNumber, ofdDoc.Number, ofdDoc.Type, ofdDoc.FP, ofdDoc.Date, ofdDoc.Total);
                    return Ok("LENGTH", ofdMessage.Length, "FD", ofdDoc.Number, "COUNT", PendingOfd);
                case "READ":
                    return ReadBlock(ofdMessage, c);
                case "END":
                    Require(ofdMessage != null, ERR_STATE);
                    return Ok("LENGTH", ofdMessage.Length);
                case "LOAD":
                    Require(ofdMessage != null, ERR_STATE);
                    Require(Messages.CheckOfdTicket(Loaded(c), ofdMessage), ERR_OFD_TICKET);
                    ofdDoc.Sent = true;
                    int sent = ofdDoc.Number;
                    ofdDoc = null;
                    ofdMessage = null;
                    return Ok("FD", sent, "COUNT", PendingOfd);
                case "CANCEL":
                    ofdDoc = null;
                    ofdMessage = null;
                    return Ok("COUNT", PendingOfd);
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion

        #region OISM notices
        private void AddNotice(Doc doc, List<string> marks)
        {
            var n = new Notice { Number = notices.Count + 1, Date = doc.Date };
            n.Body = Messages.NoticeMessage(fnNumber, n.Number, doc.Number, marks);
            notices.Add(n);
            noticesMade++;
        }

        private XElement NoticeAnswer(Notice n)
        {
            noticeOut = n;
            noticeMessage = n.Body;
            return Ok("NUMBER", n.Number, "LENGTH", n.Body.Length, "CRC16", Messages.NoticeCrc(n.Body));
        }

        private XElement Oism(XElement c)
        {
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "BEGIN":
                    Notice first = notices.FirstOrDefault(n => !n.Sent);
                    Require(first != null, ERR_NO_DATA);
                    noticeOut = first;
                    noticeMessage = first.Body;
                    return Ok("LENGTH", first.Body.Length, "FIRST", first.Number, "PENDING", notices.Count(n => !n.Sent));
                case "FIRST":
                    return NoticeAnswer(notices.FirstOrDefault(n => !n.Sent) ?? throw new FnError(ERR_NO_DATA));
                case "NEXT":
                    Require(noticeOut != null, ERR_STATE);
                    return NoticeAnswer(notices.FirstOrDefault(n => !n.Sent && n.Number > noticeOut.Number) ?? throw new FnError(ERR_NO_DATA));
                case "READ":
                    return ReadBlock(noticeMessage, c);
                case "END":
                    Require(noticeMessage != null, ERR_STATE);
                    return Ok("LENGTH", noticeMessage.Length);
                case "LOAD":
                    Require(noticeMessage != null, ERR_STATE);
                    Require(Messages.CheckOismTicket(Loaded(c), noticeMessage), ERR_OFD_TICKET);
                    noticeOut.Sent = true;
                    noticeOut = null;
                    noticeMessage = null;
                    return Ok("PENDING", notices.Count(n => !n.Sent));
                case "CONF":
                    // offline: the notice is confirmed by its number and the CRC of what was read
                    Notice conf = notices.FirstOrDefault(n => n.Number == Number(Attr(c, "No"))) ?? throw new FnError(ERR_NO_DATA);
                    Require(!conf.Sent, ERR_STATE);
                    Require(Number(Attr(c, "CRC")) == Messages.NoticeCrc(conf.Body), ERR_PARAM);
                    conf.Sent = true;
                    Notice next = notices.FirstOrDefault(n => !n.Sent);
                    return Ok("COUNT", notices.Count(n => !n.Sent), "NEXT", next?.Number ?? 0);
                case "CANCEL":
                    noticeOut = null;
                    noticeMessage = null;
                    return Ok("PENDING", notices.Count(n => !n.Sent));
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion

        #region marking codes
        private XElement Mark(XElement c)
        {
            string code = Child(c, "KM");
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "GET":
                case "REQ":
                    Require(!string.IsNullOrEmpty(code) && Messages.FromHex(code) != null, ERR_PARAM);
                    markCode = code;
                    markChecked = false;
                    markRequest = Messages.MarkRequest(fnNumber, code);
                    if (FirstValue(c).ToUpperInvariant() == "GET")
                        return OkHex(markRequest, "Ext", settings["OFD"]["CLIENT"]);
                    // the register's own client asks the OISM; only a loopback address is used
                    byte[] answer = AskServer(settings["OISM"]["OISM"], settings["OISM"]["PORT"], markRequest);
                    Require(answer != null, 0x11);
                    Require(Messages.CheckMarkTicket(answer, markRequest), ERR_OFD_TICKET);
                    markChecked = true;
                    return Ok("T2004", 1, "T2005", 1, "Ext", settings["OFD"]["CLIENT"]);
                case "LOAD":
                case "WRITE":
                    Require(markRequest != null, ERR_STATE);
                    Require(Messages.CheckMarkTicket(Loaded(c), markRequest), ERR_OFD_TICKET);
                    markChecked = true;
                    return Ok("T2004", 1, "T2005", 1);
                case "SAVE":
                    Require(markChecked && markCode != null, ERR_STATE);
                    if (!markKept.Contains(markCode))
                        markKept.Add(markCode);
                    markCode = null;
                    markChecked = false;
                    return Ok("KEEP", markKept.Count);
                case "SET":
                    // the kept code goes with the item added next
                    Require(current != null && current.Kind != "TXT", ERR_STATE);
                    Require(!string.IsNullOrEmpty(code) && markKept.Contains(code), ERR_NO_DATA);
                    markForItem.Add(code);
                    markKept.Remove(code);
                    return Ok("KEEP", markKept.Count);
                case "TRY":
                    Require(!string.IsNullOrEmpty(code) && Messages.FromHex(code) != null, ERR_PARAM);
                    return Ok("T2004", 1, "KEEP", markKept.Count);
                case "RESET":
                    markCode = null;
                    markRequest = null;
                    markChecked = false;
                    return Ok();
                case "CLEAR":
                    markKept.Clear();
                    markCode = null;
                    markRequest = null;
                    markChecked = false;
                    return Ok("KEEP", 0);
                default:
                    throw new FnError(ERR_PARAM);
            }
        }

        /// <summary>
        /// One exchange with a server by the register itself: only 127.0.0.1 is ever contacted.
        /// </summary>
        private static byte[] AskServer(string host, string port, byte[] request)
        {
            // Where a real register would connect to the configured OISM host, this stub contacts
            // only the loopback address: any other host gives null at once, which the REQ step of
            // Mark turns into error 0x11.
            if (host != "127.0.0.1" && host != "localhost")
                return null;
            try
            {
                using (var client = new TcpClient())
                {
                    client.ReceiveTimeout = client.SendTimeout = 10000;
                    client.Connect(IPAddress.Loopback, int.Parse(port));
                    NetworkStream s = client.GetStream();
                    s.Write(request, 0, request.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                    var answer = new System.IO.MemoryStream();
                    s.CopyTo(answer);
                    return answer.Length > 0 ? answer.ToArray() : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region OKP
        private XElement Okp(XElement c)
        {
            switch (FirstValue(c).ToUpperInvariant())
            {
                case "READ":
                    Require(phase == PHASE_FISCAL, ERR_STATE);
                    okpRequest = Messages.OkpRequest(fnNumber, keysUpdated, Now);
                    return OkHex(okpRequest);
                case "LOAD":
                    Require(okpRequest != null, ERR_STATE);
                    Require(Messages.CheckOkpTicket(Loaded(c), okpRequest), ERR_KEYS);
                    okpRequest = null;
                    keysUpdated = Now;
                    return Ok("DATE", keysUpdated.Value.ToString("yyyy-MM-dd"));
                default:
                    throw new FnError(ERR_PARAM);
            }
        }
        #endregion
    }
}
