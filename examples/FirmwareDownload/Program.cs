/*
 * Simulates a firmware upgrade of two fiscal registers. A 5000-byte image and its CRC32 are built
 * in memory, and both registers are added to a FiscalStatuses list. For each register in turn, the
 * image info is attached to its status and the upgrade goes through the queue into
 * FiscalDownloadStatuses. Every block request is then answered from the local array until none
 * remain, and flashing and the restart countdown are reported through the statuses. Any call that
 * reports failure ends the program with exit code 1, before the next register is handled.
 */
using System;
using System.Linq;
using System.Text;
using selteVan;

namespace FirmwareDownload
{
    /// <summary>
    /// Загрузка образа FW блоками через FiscalDownloadStatuses для двух ККТ, с ходом обновления
    /// в FiscalThreadStatus каждой ККТ. Блоки образа отдаёт сама программа, как отдавал бы Web.
    /// </summary>
    static class Program
    {
        const int BLOCK_SIZE = 1024;

        static int Main()
        {
            Console.OutputEncoding = new UTF8Encoding(false);

            // The bytes follow i*31+7 truncated to a byte, so every run produces the same image
            // and the same CRC.
            byte[] img = Enumerable.Range(0, 5000).Select(i => (byte)(i * 31 + 7)).ToArray();
            var crc = new Crc32Calculator();
            var imgInfo = new ImgInfoFW("2.1.0", img.Length, crc.CalcCrc(img, 0, img.Length));

            var statuses = new FiscalStatuses();
            statuses.add("30-00-08-11-22-33", 32040, "0101234567", "2.0.5");
            statuses.add("30-00-08-44-55-66", 32041, "0107654321", "2.0.7");
            string[] macs = { "30-00-08-11-22-33", "30-00-08-44-55-66" };
            var downloads = new FiscalDownloadStatuses(macs);
            var queue = new QUpgradeFiscalInfoFW();

            foreach (string mac in macs)
            {
                var status = statuses.find(mac);
                // The image info goes into the status's current answer before updateTxt, so the
                // printed status can include it.
                status.CurrSolrerexPosRestAnswer = new SolrerexPosRestAnswer { availableImgInfoFW = imgInfo };
                status.updateTxt();
                Console.WriteLine(status.getTxtStatus());

                queue.pushFiscalInfoFW2Upgrade(new FiscalInfoFW(mac, status.getFiscalSN().fiscalSN, imgInfo, SolrerexPosRestAnswer.POST_API_DOWNLOAD_FW), statuses);
                FiscalInfoFW fiscalInfoFW;
                // The entry just pushed is popped at once, so the queue holds at most one entry at
                // a time here.
                if (!queue.popFiscalInfoFW2Upgrade(out fiscalInfoFW) || !downloads.addInfoFW(fiscalInfoFW)) { return 1; }

                ImgDownloadFW_Req req;
                string postApiDownloadFW;
                // The loop ends when getDownloadReq returns null; postApiDownloadFW is only
                // printed.
                while ((req = downloads.getDownloadReq(out postApiDownloadFW)) != null)
                {
                    int offset = Convert.ToInt32(req.imgByteOffset);
                    // This trims the last block: with 5000 bytes the offsets are 0, 1024, 2048,
                    // 3072 and 4096, and the last block is 5000-4096 = 904 bytes.
                    int len = Math.Min(BLOCK_SIZE, img.Length - offset);
                    // Each answer carries the block as hex text together with the CRC of that
                    // block alone, not of the whole image.
                    var answer = new ImgDownloadFW_Answer(req)
                    {
                        hexImgBlock = FiscalCommon.TxtHexFromBytes(img, offset, len),
                        imgBlockCRC32 = crc.CalcCrc(img, offset, len)
                    };
                    bool downloadComplete;
                    // downloadComplete is not read; the while condition decides when the loop
                    // stops.
                    if (!downloads.addDownloadAnswer(answer, statuses, out downloadComplete)) { return 1; }
                    int percent;
                    status.getStatusUpgradeFW(out percent);
                    Console.WriteLine($"{mac} {postApiDownloadFW} {offset + len}/{img.Length} байт, {percent}%");
                }

                FlashImgFW flashImg = downloads.getImgFWtoFlash(mac);
                if (flashImg == null) { return 1; }
                // прошивка ККТ: байты образа, затем перезапуск
                status.UpdateFW = true;
                status.updateTxt();
                Console.WriteLine(status.getTxtStatus());
                // For the 5000-byte image this reports 2500 and then 5000 flashed bytes.
                for (int flashed = 2500; flashed <= flashImg.downloadedBytes.Length; flashed += 2500)
                {
                    statuses.setFlashingBytesImgFW(mac, flashed);
                }
                // The remaining seconds count down in steps of 10, starting 10 below the maximum.
                for (int restSeconds = FiscalThreadStatus.MAX_FLASH_SECONDS_30 - 10; restSeconds >= 0; restSeconds -= 10)
                {
                    status.setFlashingRestSecondsImgFW(restSeconds);
                    int percent;
                    status.getStatusUpgradeFW(out percent);
                    Console.WriteLine($"{mac} перезапуск, осталось {restSeconds} с, {percent}%");
                }
                statuses.endUpgradeFW(mac, true, "FW " + flashImg.fwVersion + " CRC " + flashImg.getTxtCRC32());
                status.UpdateFW = false;
                // The status takes the serial number and firmware version from the flashed image,
                // and updateTxt refreshes the printed text.
                status.setFiscalSN(flashImg.fiscalSN, flashImg.fwVersion);
                status.updateTxt();

                foreach (TxtRecord rec in status.getTxtRecordsUpgradeFW())
                {
                    Console.WriteLine($"  {rec.recType}: {rec.txt}");
                }
                Console.WriteLine(status.getTxtStatus());
            }
            return 0;
        }
    }
}
