/*
 * Declares the contracts for fiscal device firmware handling. IFiscalStatusGet and
 * IFiscalStatusSet split per-MAC reads from writes, covering SolrerexPosRestAnswer, TxtRecord
 * entries, upgrade status and progress, and available firmware. ISolrerexConnect checks a socket,
 * and ISolrerexUpgrade starts an upgrade. FlashImgFW holds a downloaded image with its MAC,
 * serial, version and CRC32.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using static System.Net.Mime.MediaTypeNames;
using System.Collections.Concurrent;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Text.Json;

using static selteVan.FiscalCommon;

namespace selteVan
{
    public enum FiscalShiftStatus
    {
        FISCAL_SHIFT_CLOSED,
        FISCAL_SHIFT_OPENED,
        FISCAL_SHIFT_OVERDUE
    }

    public interface ISolrerexConnect
    {
        bool checkSocketConnect(string host_, int port_);
    }

    public interface IFiscalStatusGet
    {
        SolrerexPosRestAnswer getSolrerexPosRest(string fiscalMac);
        int getCountTxtRecordsUpgradeFW(string fiscalMac);
        TxtRecord[] getTxtRecordsUpgradeFW(string fiscalMac, int startInx = 0);

        /// <summary>
        /// percentProgress is an out value, so the caller gets the status and the progress from one
        /// call.
        /// </summary>
        StatusUpgradeFW getStatusUpgradeFW(string fiscalMac, out int percentProgress);


        bool isFlashingFW(string fiscalMac);

        FiscalInfoFW getAvailableInfoFW(string fiscalMac, out string currfiscalFW);
    }

    public interface IFiscalStatusSet
    {
        bool setSolrerexPosRest(string fiscalMac, SolrerexPosRestAnswer newVal);

        bool startUpgradeFW(string fiscalMac, ImgInfoFW imgInfoFW, string postApiDownloadFW_);

        /// <summary>
        /// FiscalDownloadStatuses calls this with upgradeResult false and a text message when a
        /// download is cancelled or receives an empty block.
        /// </summary>
        bool endUpgradeFW(string fiscalMac, bool upgradeResult, string endTxtMsg_);

        bool setDownloadedBytesImgFW(string fiscalMac, long downloadedSize_);

        bool setFlashingBytesImgFW(string fiscalMac, long flashingSize_);
    }

    public interface ISolrerexUpgrade
    {
        bool startUpgradeFW(FiscalInfoFW fiscalInfoFW2Upgrade);
    }

    /// <summary>
    /// Values are explicit, and FAILED is the only negative one, so a sign check separates failure
    /// from the other states.
    /// </summary>
    public enum StatusUpgradeFW
    {
        NONE = 0,
        PROCESSING = 1,
        OK = 2,
        FAILED = -1
    }

    public class FlashImgFW
    {
        public readonly string fiscalMac;
        public readonly string fiscalSN;
        public readonly string fwVersion;
        public readonly UInt32 imgCRC32;

        /// <summary>
        /// Stores the reference passed in without copying, so later writes to that array show
        /// through here.
        /// </summary>
        public readonly byte[] downloadedBytes;

        public FlashImgFW(string fiscalMac_, string fiscalSN_, string fwVersion_, UInt32 imgCRC32_, byte[] downloadedBytes_)
        {
            fiscalMac = fiscalMac_;
            fiscalSN = fiscalSN_;
            fwVersion = fwVersion_;
            imgCRC32 = imgCRC32_;
            downloadedBytes = downloadedBytes_;
        }

        public string getTxtCRC32()
        {
            // X8 gives eight uppercase hex digits with leading zeros, e.g. 0x1A2B becomes
            // 00001A2B.
            return imgCRC32.ToString("X8");
        }

    }
}
