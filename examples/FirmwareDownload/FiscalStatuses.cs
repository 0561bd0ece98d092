/*
 * Keeps one FiscalThreadStatus per register MAC address. Every status created here shares the same
 * StopRequired and FiscalComFlashTime instances. The firmware-upgrade and REST-answer setters look
 * the status up by MAC and return false when the MAC is null or unknown.
 */
using System.Collections.Generic;
using selteVan;

namespace FirmwareDownload
{
    /// <summary>
    /// Статусы ККТ по MAC: каждому MAC свой FiscalThreadStatus.
    /// </summary>
    public class FiscalStatuses : IFiscalStatusSet
    {
        readonly Dictionary<string, FiscalThreadStatus> mac2Status = new Dictionary<string, FiscalThreadStatus>();
        /// <summary>
        /// Not readonly because it is passed by ref to each FiscalThreadStatus, and C# forbids
        /// passing a readonly field by ref outside a constructor.
        /// </summary>
        StopRequired stopRequired = new StopRequired();
        readonly FiscalComFlashTime fiscalComFlashTime = new FiscalComFlashTime();

        public FiscalThreadStatus add(string fiscalMac, int socketPort, string fiscalSN, string fiscalFW)
        {
            var status = new FiscalThreadStatus(ref stopRequired, new SocketPort2Fiscal(socketPort, fiscalMac), fiscalComFlashTime);
            status.setFiscalSN(fiscalSN, fiscalFW);
            // The indexer replaces any earlier status for the same MAC instead of throwing, as Add
            // would.
            return mac2Status[fiscalMac] = status;
        }

        public FiscalThreadStatus find(string fiscalMac)
        {
            FiscalThreadStatus status = null;
            // The null check is required because TryGetValue throws on a null key.
            return fiscalMac != null && mac2Status.TryGetValue(fiscalMac, out status) ? status : null;
        }

        public bool setSolrerexPosRest(string fiscalMac, SolrerexPosRestAnswer newVal)
        {
            var status = find(fiscalMac);
            if (status == null) { return false; }
            status.CurrSolrerexPosRestAnswer = newVal;
            return true;
        }
        /// <summary>
        /// For an unknown MAC, ?. yields null, and == true turns that into false.
        /// </summary>
        public bool startUpgradeFW(string fiscalMac, ImgInfoFW imgInfoFW, string postApiDownloadFW_) => find(fiscalMac)?.startUpgradeFW(imgInfoFW, postApiDownloadFW_) == true;
        public bool endUpgradeFW(string fiscalMac, bool upgradeResult, string endTxtMsg_) => find(fiscalMac)?.endUpgradeFW(upgradeResult, endTxtMsg_) == true;
        public bool setDownloadedBytesImgFW(string fiscalMac, long downloadedSize_) => find(fiscalMac)?.setDownloadedBytesImgFW(downloadedSize_) == true;
        public bool setFlashingBytesImgFW(string fiscalMac, long flashingSize_) => find(fiscalMac)?.setFlashingBytesImgFW(flashingSize_) == true;
    }
}
