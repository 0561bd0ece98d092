/*
 * Tests two status objects. One is the firmware-upgrade status that FiscalStatuses.add returns,
 * which turns downloaded bytes, flashed bytes and remaining flashing seconds into one percentage
 * and keeps a text log of the stages. The other is FiscalThreadStatus, whose status line changes
 * with the serial number, an available firmware, error flags and a blocked port. The upgrade test
 * calls start, the progress setters and then end in that order, and checks that the setters and a
 * second end are refused outside that window.
 */
using System.Linq;
using FirmwareDownload;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    public class UpgradeStatusTests
    {
        [Fact]
        public void Upgrade_ProgressPercentEndAndRecords()
        {
            var status = new FiscalStatuses().add("30-00-08-11-22-33", 32040, "0101234567", "1.0");
            Assert.Equal(StatusUpgradeFW.NONE, status.getStatusUpgradeFW(out int percent));
            // Before startUpgradeFW, the progress setters are expected to return false.
            Assert.False(status.setDownloadedBytesImgFW(100));

            status.startUpgradeFW(new ImgInfoFW("2.0", 3000, 0x1234), "/api");
            // Each progress read also asserts that the upgrade is still PROCESSING.
            int Percent() { Assert.Equal(StatusUpgradeFW.PROCESSING, status.getStatusUpgradeFW(out int p)); return p; }
            Assert.Equal(0, Percent());
            status.setDownloadedBytesImgFW(1500);
            // 1500 of 3000 bytes is half of the first stage. Half of one third is 16.7, and the
            // expected value is 17.
            Assert.Equal(17, Percent());
            status.setDownloadedBytesImgFW(3000);
            status.setFlashingBytesImgFW(1500);
            // With the download complete and half the image flashed, two halves of thirds are
            // added to one full third, which gives 50.
            Assert.Equal(50, Percent());
            status.setFlashingBytesImgFW(3000);
            status.setFlashingRestSecondsImgFW(15);
            Assert.Equal(83, Percent());
            status.setFlashingRestSecondsImgFW(0);
            Assert.Equal(100, Percent());

            Assert.True(status.setWarnUpgradeFW("нет связи с ККТ"));
            Assert.False(status.setWarnUpgradeFW("нет связи с ККТ"));
            // A warning is recorded only when it is non-empty and differs from the previous
            // warning.
            Assert.False(status.setWarnUpgradeFW(""));

            Assert.True(status.endUpgradeFW(true, "обновлено"));
            Assert.False(status.endUpgradeFW(false, "ошибка"));
            // After the upgrade ends, a second end and any further progress updates are refused.
            Assert.False(status.setFlashingRestSecondsImgFW(10));
            Assert.Equal(StatusUpgradeFW.OK, status.getStatusUpgradeFW(out percent));
            Assert.Equal(100, percent);

            var records = status.getTxtRecordsUpgradeFW();
            // The log holds one header line, then a start line and a finish line for each of the
            // three stages, then the warning and finally the result line.
            Assert.Equal(new[] {
                "Обновление SN 0101234567 до FW 2.0",
                "Web, начало загрузки FW 2.0", "Web, полностью загружена FW 2.0",
                "ККТ, начало загрузки FW 2.0", "ККТ, полностью загружена FW 2.0",
                "ККТ, начало обновления FW 2.0", "ККТ, закончено обновление FW 2.0",
                "нет связи с ККТ", "SN 0101234567 обновлено" }, records.Select(r => r.txt));
            Assert.Equal(TxtRecord.RecType.ERR, records[7].recType);
            Assert.Equal(TxtRecord.RecType.SUCCESS, records[8].recType);
            Assert.Equal(9, status.getCountTxtRecordsUpgradeFW());
            Assert.Equal(records.Skip(7).Select(r => r.txt), status.getTxtRecordsUpgradeFW(7).Select(r => r.txt));
            // getTxtRecordsUpgradeFW(n) returns the records from index n onward. When n equals the
            // record count, it returns null.
            Assert.Null(status.getTxtRecordsUpgradeFW(9));

            // новый старт заменяет законченное обновление
            status.startUpgradeFW(new ImgInfoFW("2.1", 3000, 0x1234), "/api");
            Assert.Equal(StatusUpgradeFW.PROCESSING, status.getStatusUpgradeFW(out percent));
            // A new start on a finished upgrade resets the log to its single header line.
            Assert.Equal(1, status.getCountTxtRecordsUpgradeFW());
        }

        [Fact]
        public void StatusLine_FollowsSerialErrorUpdateAndBlockedPort()
        {
            StopRequired stop = new StopRequired();
            var flashTime = new FiscalComFlashTime();
            var status = new FiscalThreadStatus(ref stop, new SocketPort2Fiscal(32040, "30-00-08-11-22-33"), flashTime);
            // No status text exists until a serial number is set and updateTxt is called.
            Assert.Null(status.getTxtStatus());

            status.setFiscalSN("0101234567", "1.0");
            status.updateTxt();
            Assert.Equal("32040 SN:0101234567 1.0", status.getTxtStatus());

            status.CurrSolrerexPosRestAnswer = new SolrerexPosRestAnswer { availableImgInfoFW = new ImgInfoFW("2.0", 3000, 1) };
            status.updateTxt();
            // A star before the version marks that a REST answer has offered an image.
            Assert.Equal("32040 SN:0101234567 *1.0", status.getTxtStatus());

            status.ErrFN = true;
            status.updateTxt();
            Assert.Equal("ОШИБКА: SN:0101234567", status.getTxtStatus());
            status.UpdateFW = true;
            status.updateTxt();
            // ErrFN stays set here, so the update text takes precedence over the error text.
            Assert.Equal("ОБНОВЛЕНИЕ: SN:0101234567", status.getTxtStatus());
            status.BlockedSocket = true;
            status.updateTxt();
            // A blocked socket takes precedence over both the error flag and the update flag.
            Assert.Equal("32040: заблокирован порт", status.getTxtStatus());

            status.BlockedSocket = false;
            // resetObj clears the status text even though ErrFN and UpdateFW are still set.
            status.resetObj();
            Assert.Null(status.getTxtStatus());

            Assert.False(status.isFlashingFW("COM1"));
            Assert.True(status.startFlashingFW("COM1"));
            Assert.True(status.isFlashingFW("COM1"));
            // The flashing mark is kept for each COM port name, so COM2 stays unmarked.
            Assert.False(status.isFlashingFW("COM2"));
        }
    }
}
