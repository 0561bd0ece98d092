using System;
using System.Linq;
using System.Text;
using ZendeDor.wizard;
using Xunit;

namespace ZendeDor.Tests
{
    public class ExchangeTests : IClassFixture<RegisterStandIn>
    {
        readonly RegisterStandIn register;
        public ExchangeTests(RegisterStandIn register_) { register = register_; }

        [Fact]
        public void FiscalTcpClient_ExchangesOneCommandOverLan()
        {
            var client = new FiscalTcpClient("127.0.0.1", register.LanPort);
            Assert.True(client.exeCmd("<GET VER='?'/>", out string answer, 2000));
            Assert.StartsWith("<OK", answer);
            Assert.Contains("VER=", answer);
            // Nothing is expected to listen on port 1, so exeCmd must return false within its
            // shorter 200 wait.
            Assert.False(new FiscalTcpClient("127.0.0.1", 1).exeCmd("<GET VER='?'/>", out _, 200));
        }

        /// <summary>
        /// An OFD message as the register gives it: header with the FN number, body length and
        /// CRC16 (CCITT) of the header's first 28 bytes and the body.
        /// </summary>
        static byte[] OfdMessage(string body)
        {
            byte[] data = Encoding.ASCII.GetBytes(body);
            byte[] message = new byte[Fdo.OFD_HEADER_LENGTH + data.Length];
            selteVan.FiscalCommon.Signature_OFD.CopyTo(message, 0);
            // The signature is at offset 0, the 16-character number at 8, the body length at 24 as
            // a ushort in machine byte order, and the CRC at 28.
            Encoding.ASCII.GetBytes("9999078902012345").CopyTo(message, 8);
            BitConverter.GetBytes((ushort)data.Length).CopyTo(message, 24);
            data.CopyTo(message, Fdo.OFD_HEADER_LENGTH);
            ushort crc = 0xFFFF;
            for (int i = 0; i < message.Length; i++)
            {
                // The two CRC bytes are skipped; the rest runs MSB first from 0xFFFF with
                // polynomial 0x1021 and no final XOR.
                if (i == 28 || i == 29) continue;
                crc ^= (ushort)(message[i] << 8);
                for (int j = 0; j < 8; j++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            BitConverter.GetBytes(crc).CopyTo(message, 28);
            return message;
        }

        [Fact]
        public void Fdo_SendsOfdMessage_AndReadsAnswerByItsHeader()
        {
            byte[] answer = new Fdo().SendPacket(OfdMessage("FD=7;FP=1234567890"), "127.0.0.1", register.OfdPort, Fdo.OPERATOR.OFD);

            Assert.NotNull(answer);
            Assert.True(selteVan.FiscalCommon.Signature_OFD.SequenceEqual(answer.Take(4)));
            // The answer must be exactly as long as its own header declares: the header length
            // plus the ushort at offset 24.
            Assert.Equal(Fdo.OFD_HEADER_LENGTH + BitConverter.ToUInt16(answer, 24), answer.Length);
            Assert.Contains("FD=7", Encoding.ASCII.GetString(answer, Fdo.OFD_HEADER_LENGTH, answer.Length - Fdo.OFD_HEADER_LENGTH));
            Assert.Null(new Fdo().SendPacket(OfdMessage("no document"), "127.0.0.1", register.OfdPort, Fdo.OPERATOR.OFD));
        }
    }

    public class ItemCodeTests
    {
        [Theory]
        [InlineData("010123456789012321M,7aL0JDGbJCWa\u001D91808B\u001D92CuE2b4wBhPv9XeoBQDEux9wOKeNR4vf4I+q/Qbh", 1305, "010123456789012321M,7aL0JDGbJCWa")]
        [InlineData("0104810112011285215w9SXTP,Y?VOC93gbra", 1305, "0104810112011285215w9SXTP,Y?VOC")]
        [InlineData("00000046210654vC:Jp87AAPidGVz", 1306, "00000046210654vC:Jp87")]
        [InlineData("4601234567893", 1302, "4601234567893")]
        [InlineData("not a code", 1300, "not a code")]
        public void KindAndIdentifierOfCode(string km, int kind, string id)
        {
            Assert.Equal(kind, ItemCode.GetTypeOfKM(km));
            Assert.Equal(id, ItemCode.GetKMID(km));
        }
    }
}
