/*
 * Exercises the firmware download bookkeeping. FiscalDownloadStatuses hands out block requests per
 * MAC, checks each answered block and puts together the image to flash. FiscalStatuses keeps each
 * register's upgrade status and text records, and the download calls update them. The image is 40
 * generated bytes, served in 16-byte blocks by Block with a CRC32 from Crc32Calculator. A separate
 * test covers QUpgradeFiscalInfoFW, which holds one pending upgrade at a time.
 */
using System.Linq;
using FirmwareDownload;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    public class FirmwareDownloadTests
    {
        const string MAC1 = "30-00-08-11-22-33";
        const string MAC2 = "30-00-08-44-55-66";
        const string SN1 = "0101234567";
        /// <summary>
        /// With 40 bytes this gives offsets 0, 16 and 32, and the last block is only 8 bytes.
        /// </summary>
        const int BLOCK = 16;

        /// <summary>
        /// Bytes differ from position to position, so a block placed at the wrong offset changes
        /// the assembled image.
        /// </summary>
        static readonly byte[] img = Enumerable.Range(0, 40).Select(i => (byte)(i * 37 + 5)).ToArray();
        static readonly Crc32Calculator crc = new Crc32Calculator();
        /// <summary>
        /// The whole-image length and CRC32 are what each request carries and what the final image
        /// is checked against.
        /// </summary>
        static readonly ImgInfoFW imgInfo = new ImgInfoFW("2.0.1", img.Length, crc.CalcCrc(img, 0, img.Length));

        static FiscalInfoFW Info(string mac) => new FiscalInfoFW(mac, SN1, imgInfo, SolrerexPosRestAnswer.POST_API_DOWNLOAD_FW);

        static ImgDownloadFW_Answer Block(ImgDownloadFW_Req req, int offset)
        {
            // The block length is min(16, 40 - offset): 16, 16, then 8.
            int len = System.Math.Min(BLOCK, img.Length - offset);
            // The answer is built from the request, so it carries that request's MAC, serial and
            // offset.
            return new ImgDownloadFW_Answer(req)
            {
                hexImgBlock = FiscalCommon.TxtHexFromBytes(img, offset, len),
                imgBlockCRC32 = crc.CalcCrc(img, offset, len)
            };
        }

        [Fact]
        public void Download_BlockByBlock_GivesImageToFlashOnce()
        {
            var statusSet = new FiscalStatuses();
            // The status record must exist and its upgrade must be started, so that download
            // progress can be read from it.
            var threadStatus = statusSet.add(MAC1, 32040, SN1, "1.0");
            threadStatus.startUpgradeFW(imgInfo, SolrerexPosRestAnswer.POST_API_DOWNLOAD_FW);
            // до чтения MAC из ККТ единственная запись заведена под пустым MAC и переходит на настоящий
            var downloads = new FiscalDownloadStatuses(new[] { FiscalCommon.SOLREREX_BLANK_MAC, null, "" });
            // The first announcement for a MAC is taken; a repeat returns false.
            Assert.True(downloads.addInfoFW(Info(MAC1)));
            Assert.False(downloads.addInfoFW(Info(MAC1)));
            // After the move, the blank MAC has no download of its own.
            Assert.Null(downloads.getImgDownloadStatus(FiscalCommon.SOLREREX_BLANK_MAC));

            bool complete = false;
            // Each pass checks that no image is ready yet and that the request asks for exactly
            // the next offset.
            for (int offset = 0; offset < img.Length; offset += BLOCK)
            {
                Assert.False(complete);
                Assert.Null(downloads.getImgFWtoFlash(MAC1));
                var req = downloads.getDownloadReq(out string postApi);
                Assert.Equal(SolrerexPosRestAnswer.POST_API_DOWNLOAD_FW, postApi);
                Assert.Equal(0, req.CompareTo(new ImgDownloadFW_Req(MAC1, SN1, "2.0.1", imgInfo.imgCRC32, offset)));
                // complete becomes true only with the last, 8-byte block.
                Assert.True(downloads.addDownloadAnswer(Block(req, offset), statusSet, out complete));
            }
            Assert.True(complete);
            Assert.Null(downloads.getDownloadReq(out _));
            // The status stays PROCESSING once the download ends, and the register's status
            // reports 33 percent.
            Assert.Equal(StatusUpgradeFW.PROCESSING, threadStatus.getStatusUpgradeFW(out int percent));
            Assert.Equal(33, percent);

            var flash = downloads.getImgFWtoFlash(MAC1);
            // The image is handed out once, with its CRC as eight uppercase hex digits; a second
            // call returns null.
            Assert.Equal(img, flash.downloadedBytes);
            Assert.Equal(imgInfo.imgCRC32.ToString("X8"), flash.getTxtCRC32());
            Assert.Equal(SN1, flash.fiscalSN);
            Assert.Null(downloads.getImgFWtoFlash(MAC1));
        }

        [Theory]
        [InlineData("crc"), InlineData("offset"), InlineData("sn"), InlineData("short")]
        public void Download_BadBlockRefused_AndDownloadDropped(string fault)
        {
            var statusSet = new FiscalStatuses();
            var downloads = new FiscalDownloadStatuses(new[] { MAC1 });
            downloads.addInfoFW(Info(MAC1));
            var req = downloads.getDownloadReq(out _);
            Assert.True(downloads.addDownloadAnswer(Block(req, 0), statusSet, out _));

            req = downloads.getDownloadReq(out _);
            var answer = Block(req, BLOCK);
            switch (fault)
            {
                // Flipping the lowest CRC bit leaves the data intact but makes the check fail.
                case "crc": answer.imgBlockCRC32 ^= 1; break;
                // The block for offset 0 is sent again where offset 16 was asked for.
                case "offset": req.imgByteOffset = 0; answer = Block(req, 0); break;
                case "sn": answer.requestedDownload.fiscalSN = "0109999999"; break;
                // 14 hex characters are 7 bytes. The CRC is recomputed for those 7 bytes, so only
                // the length is wrong.
                case "short": answer.hexImgBlock = answer.hexImgBlock.Substring(0, 14); answer.imgBlockCRC32 = crc.CalcCrc(img, BLOCK, 7); break;
            }
            // A refused block drops the whole download: no more requests are made and no image is
            // produced.
            Assert.False(downloads.addDownloadAnswer(answer, statusSet, out bool complete));
            Assert.False(complete);
            Assert.Null(downloads.getDownloadReq(out _));
            Assert.Null(downloads.getImgFWtoFlash(MAC1));
        }

        [Fact]
        public void ResetDownloadAndEmptyBlock_EndUpgradeAsFailed()
        {
            var statusSet = new FiscalStatuses();
            // MAC2 is listed twice. Each MAC starts an upgrade with no post API and announces the
            // firmware.
            var downloads = new FiscalDownloadStatuses(new[] { MAC1, MAC2, MAC2 });
            foreach (var mac in new[] { MAC1, MAC2 })
            {
                statusSet.add(mac, 32040, SN1, "1.0").startUpgradeFW(imgInfo, null);
                downloads.addInfoFW(Info(mac));
            }
            // Resetting a MAC with no download returns false.
            Assert.False(downloads.resetDownload("30-00-08-77-88-99", statusSet));
            Assert.True(downloads.resetDownload(MAC1, statusSet));
            Assert.Equal(StatusUpgradeFW.FAILED, statusSet.find(MAC1).getStatusUpgradeFW(out _));
            Assert.EndsWith("Отмена обновления FW", statusSet.find(MAC1).getTxtRecordsUpgradeFW().Last().txt);

            var req = downloads.getDownloadReq(out _);
            Assert.Equal(MAC2, req.fiscalMAC);
            // An answer with no block data still counts as handled, but it ends the download
            // without completing it and logs an ERR record.
            Assert.True(downloads.addDownloadAnswer(new ImgDownloadFW_Answer(req), statusSet, out bool complete));
            Assert.False(complete);
            Assert.Null(downloads.getDownloadReq(out _));
            var last = statusSet.find(MAC2).getTxtRecordsUpgradeFW().Last();
            Assert.Equal(TxtRecord.RecType.ERR, last.recType);
            Assert.Contains("пустой блок данных", last.txt);

            // MAC1 is announced again and its upgrade restarted, so the general reset has an
            // active download to cancel.
            downloads.addInfoFW(Info(MAC1));
            statusSet.find(MAC1).startUpgradeFW(imgInfo, null);
            downloads.resetDownloads(statusSet);
            Assert.Null(downloads.getDownloadReq(out _));
            Assert.EndsWith("Общая отмена обновлений FW", statusSet.find(MAC1).getTxtRecordsUpgradeFW().Last().txt);
        }

        [Fact]
        public void QUpgrade_OnePendingRequestAtATime()
        {
            var statusSet = new FiscalStatuses();
            statusSet.add(MAC1, 32040, SN1, "1.0");
            statusSet.add(MAC2, 32041, SN1, "1.0");
            var queue = new QUpgradeFiscalInfoFW();

            // A null entry is refused, and while one request is pending a second one is refused
            // too. Only the accepted MAC's status turns PROCESSING.
            Assert.False(queue.pushFiscalInfoFW2Upgrade(null, statusSet));
            Assert.True(queue.pushFiscalInfoFW2Upgrade(Info(MAC1), statusSet));
            Assert.False(queue.pushFiscalInfoFW2Upgrade(Info(MAC2), statusSet));
            Assert.Equal(StatusUpgradeFW.PROCESSING, statusSet.find(MAC1).getStatusUpgradeFW(out _));
            Assert.Equal(StatusUpgradeFW.NONE, statusSet.find(MAC2).getStatusUpgradeFW(out _));

            // Popping empties the queue, so a new push is accepted again.
            Assert.True(queue.popFiscalInfoFW2Upgrade(out var info));
            Assert.Equal(MAC1, info.fiscalMAC);
            Assert.True(queue.isEmpty());
            Assert.False(queue.popFiscalInfoFW2Upgrade(out info));
            Assert.True(queue.pushFiscalInfoFW2Upgrade(Info(MAC2), statusSet));
        }
    }
}
