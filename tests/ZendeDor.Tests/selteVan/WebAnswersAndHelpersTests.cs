/*
 * Checks the web message types by writing them to JSON and reading them back, where CompareTo
 * shows that no field was lost and malformed input is expected to give null. It also checks the
 * FiscalCommon helpers for hex text, version comparison and reading error codes from XML replies.
 */
using System.Text;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    public class WebAnswersAndHelpersTests
    {
        [Fact]
        public void WebAnswers_JsonRoundTrip()
        {
            var rest = new SolrerexPosRestAnswer { infoForUser = "Доступна новая прошивка", availableFwDescription = "исправления", availableImgInfoFW = new ImgInfoFW("2.1.0", 4096, 0xDEADBEEF) };
            var restRead = SolrerexPosRestAnswer.FromJSON(rest.toJSON());
            Assert.Equal(0, SolrerexPosRestAnswer.CompareTo(rest, restRead));
            Assert.Equal("2.1.0", restRead.AvailableFwVer);
            // Truncated JSON is expected to give null rather than an exception.
            Assert.Null(SolrerexPosRestAnswer.FromJSON("{\"infoForUser\":"));

            // The decimal imgCRC32 in the JSON is the same value as the hex CRC literal used for
            // rest, which is why the two image infos are expected to compare as equal.
            var webAnswer = SolrerexWebInfo_Answer.FromJSON("{\"deliveryStatus\":\"OK\",\"upgradeFW\":{\"fwVersion\":\"2.1.0\",\"imgByteSize\":4096,\"imgCRC32\":3735928559}}");
            Assert.Equal("OK", webAnswer.deliveryStatus);
            Assert.Equal(0, ImgInfoFW.CompareTo(rest.availableImgInfoFW, webAnswer.upgradeFW));
            Assert.Equal(0, ImgInfoFW.CompareTo(webAnswer.upgradeFW, SolrerexWebInfo_Answer.FromJSON(webAnswer.toJSON()).upgradeFW));
            Assert.Null(SolrerexWebInfo_Answer.FromJSON("OK"));

            var req = ImgDownloadFW_Req.FromJSON("{\"fiscalMAC\":\"30-00-08-11-22-33\",\"fiscalSN\":\"0101234567\",\"fwVersion\":\"2.1.0\",\"imgCRC32\":3735928559,\"imgByteOffset\":2048}");
            Assert.Equal(0, req.CompareTo(new ImgDownloadFW_Req("30-00-08-11-22-33", "0101234567", "2.1.0", 0xDEADBEEF, 2048)));
            // CompareTo takes the byte offset into account, so offsets 2048 and 0 are expected to
            // differ.
            Assert.NotEqual(0, req.CompareTo(new ImgDownloadFW_Req("30-00-08-11-22-33", "0101234567", "2.1.0", 0xDEADBEEF, 0)));

            var answer = new ImgDownloadFW_Answer(req) { hexImgBlock = "00112233445566778899AABBCCDDEEFF", imgBlockCRC32 = 7 };
            var answerRead = ImgDownloadFW_Answer.FromJSON(answer.toJSON());
            Assert.Equal(0, answer.requestedDownload.CompareTo(answerRead.requestedDownload));
            Assert.Equal(answer.hexImgBlock, answerRead.hexImgBlock);
            Assert.Equal(7u, answerRead.imgBlockCRC32);
            // getFiscalMAC reads the MAC from the nested request that the constructor stored.
            Assert.Equal("30-00-08-11-22-33", answerRead.getFiscalMAC());
        }

        [Fact]
        public void HexConversion()
        {
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, FiscalCommon.TxtHex2bytes("0A1bFF"));
            // Hex parsing ignores case, and a trailing odd digit is dropped.
            Assert.Equal(new byte[] { 0xAB }, FiscalCommon.TxtHex2bytes("ABC"));
            Assert.Null(FiscalCommon.TxtHex2bytes("0G"));
            Assert.Null(FiscalCommon.TxtHex2bytes(""));
            // Two decoded bytes are aimed at offset 2 of a three-byte buffer, where only one byte
            // of room remains, and the expected result is 0.
            Assert.Equal(0, FiscalCommon.TxtHex2bytes("0A1B", new byte[3], 2));
            Assert.Equal("0A1BFF", FiscalCommon.TxtHexFromBytes(new byte[] { 0x0A, 0x1B, 0xFF }));
            // The conversion starts at index 1 with a length that runs past the end, and only the
            // two remaining bytes are expected.
            Assert.Equal("1BFF", FiscalCommon.TxtHexFromBytes(new byte[] { 0x0A, 0x1B, 0xFF }, 1, 5));
            Assert.Equal(31, FiscalCommon.IntFrom0x("1F"));
            // Text that is not valid hex gives 0.
            Assert.Equal(0, FiscalCommon.IntFrom0x("1X"));
        }

        [Theory]
        [InlineData("2.0", "2.0", 0)]
        [InlineData("1.10", "1.9", 1)]
        [InlineData("1.2", "1.2.1", -1)]
        [InlineData("1.x", "1.2", -1)]
        [InlineData("1.2", "1.x", 1)]
        [InlineData(null, "1.0", -1)]
        [InlineData(null, null, 0)]
        public void CmpVersion(string currVer, string otherVer, int sign)
        {
            Assert.Equal(sign, System.Math.Sign(FiscalCommon.CmpVersion(currVer, otherVer)));
        }

        [Fact]
        public void GetErrCodeXml_CodeAndFNErrorText()
        {
            Assert.Equal(2, FiscalCommon.GetErrCodeXml("<ERROR No='2'/>", out string text));
            Assert.Equal("Другое состояние ФН", text);
            // The byte overload accepts lower-case names and double quotes, and 48 is 0x30.
            Assert.Equal(0x30, FiscalCommon.GetErrCodeXml(Encoding.ASCII.GetBytes("<error no=\"48\"/>"), out text));
            Assert.Equal("ФН не отвечает", text);
            Assert.Equal(153, FiscalCommon.GetErrCodeXml("<ERROR No='153'/>", out text));
            // Code 153 has no known FN text, so text stays null.
            Assert.Null(text);
            Assert.Equal(0, FiscalCommon.GetErrCodeXml("<OK VER='1'/>", out text));
            Assert.Null(text);
            Assert.Equal(0, FiscalCommon.GetErrCodeXml("<ERROR Code='2'/>"));
            Assert.Equal(0, FiscalCommon.GetErrCodeXml("<ERROR No='x'/>"));
            // A reply without an ERROR No attribute, a No that is not a number and empty input are
            // all expected to give 0.
            Assert.Equal(0, FiscalCommon.GetErrCodeXml(new byte[0], out text));
        }
    }
}
