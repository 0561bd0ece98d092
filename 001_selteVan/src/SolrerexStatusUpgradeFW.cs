/*
 * Tracks one firmware upgrade of a fiscal device and keeps a timestamped log of its steps. Callers
 * report progress through three setters: bytes downloaded from the web, bytes transferred to the
 * device, and seconds of flashing left. Each setter swaps its counter atomically and adds a log
 * line on the first and the final transition. The first successful endUpgradeFW fixes the result,
 * and from then on every setter refuses updates. Readers poll a combined percentage and fetch log
 * records from an index. The file also records flashing start times per serial port and looks up
 * code messages in a list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace selteVan
{

    public class SolrerexStatusUpgradeFW
    {
        /// <summary>
        /// Flashing is taken to last at most this many seconds; the value seeds the
        /// remaining-seconds counter and bounds the window in which a port counts as flashing.
        /// </summary>
        public const int MAX_FLASH_SECONDS_30 = 30;
        public class EndInfo
        {
            public readonly bool        upgradeResult;
            public readonly string      endTxtMsg;
            public readonly DateTimeOffset  endTime;
            public EndInfo(bool upgradeResult_, string endTxtMsg_)
            {
                upgradeResult   = upgradeResult_;
                endTxtMsg       = endTxtMsg_;
                endTime         = DateTimeOffset.Now;
            }
        }
        private readonly DateTimeOffset startTime;
        private readonly ImgInfoFW      imgInfoFW;
        private readonly string         postApiDownloadFW;
        private readonly string         fiscalSN;
        /// <summary>
        /// Null until endUpgradeFW succeeds; it is written only by compare-exchange, so it is set
        /// once.
        /// </summary>
        private EndInfo                 endUpgradeInfo          = null;
        private long                    downloadedSize          = 0L;
        private long                    flashingSize            = 0L;
        /// <summary>
        /// Starts at the maximum so that the first reported value is recognised as the start of
        /// flashing.
        /// </summary>
        private int                     flashingRestSeconds     = MAX_FLASH_SECONDS_30;
        private readonly ConcurrentQueue<TxtRecord> txtRecords  = new ConcurrentQueue<TxtRecord>();

        public SolrerexStatusUpgradeFW(ImgInfoFW imgInfoFW_, string postApiDownloadFW_, string fiscalSN_)
        {
            startTime           = DateTimeOffset.Now;
            imgInfoFW           = imgInfoFW_;
            postApiDownloadFW   = postApiDownloadFW_;
            fiscalSN            = fiscalSN_;
            Txt("Обновление SN " + fiscalSN + " до FW " + imgInfoFW_.fwVersion);
        }

        public EndInfo getEndInfo()
        {
            EndInfo returnEndInfo = null;
            Interlocked.Exchange(ref returnEndInfo, endUpgradeInfo);
            return returnEndInfo;
        }

        /// <summary>
        /// Each of the three phases weighs one third: download and transfer progress are bytes
        /// measured against the image size, and flashing is the seconds elapsed out of 30, each
        /// capped at 1. Example: an image of 1000 bytes with 1000 downloaded, 500 transferred and
        /// 15 seconds left gives 1/3 + 1/6 + 1/6, which rounds to 67.
        /// </summary>
        public int calcUpgradePercent()
        {
            long imgFwSize      = imgInfoFW.imgByteSize;
            long downloadedSize = 0L;
            long flashingSize   = 0L;
            int  restSeconds    = MAX_FLASH_SECONDS_30;
            Interlocked.Exchange(ref downloadedSize, this.downloadedSize);
            Interlocked.Exchange(ref flashingSize,   this.flashingSize);
            Interlocked.Exchange(ref restSeconds,    this.flashingRestSeconds);
            double per_DL = ((double) downloadedSize)   / imgFwSize;
            double per_FL = ((double) flashingSize)     / imgFwSize;
            double per_SC = ((double) restSeconds)      / MAX_FLASH_SECONDS_30;
            per_DL = Math.Min(1, per_DL);
            per_FL = Math.Min(1, per_FL);
            per_SC = Math.Min(1, per_SC);
            per_DL /= 3;
            per_FL /= 3;
            per_SC = (1 - per_SC) / 3;
            return Convert.ToInt32(100 * (per_DL + per_FL + per_SC));
        }

        public bool endUpgradeFW(bool upgradeResult_, string endTxtMsg_)
        {
            EndInfo  endInfo = new EndInfo(upgradeResult_, endTxtMsg_);
            // Only the first caller installs its EndInfo; later calls see a non-null value and
            // return false without logging.
            EndInfo? retInfo = Interlocked.CompareExchange(ref endUpgradeInfo, endInfo, null);
            if (retInfo != null)
                return false;
            string cmEndTxt = "SN " + fiscalSN + " " + endTxtMsg_;
            if (upgradeResult_)
                SUCCESS(cmEndTxt);
            else
                ERR(cmEndTxt);
            return true;
        }


        public bool setDownloadedBytesImgFW(long downloadedSize_)
        {
            if (getEndInfo() != null)
                return false;
            // The previous value decides which log line to add: a start line while the previous
            // count was 0, and a completion line only on the update that first reaches the full
            // image size, so repeating the same size logs nothing.
            long fw_size_prev_ = Interlocked.Exchange(ref this.downloadedSize, downloadedSize_);
            if (0L == fw_size_prev_)
                Txt("Web, начало загрузки FW " + imgInfoFW.fwVersion);
            else if (downloadedSize_ == imgInfoFW.imgByteSize && fw_size_prev_ != downloadedSize_)
                Txt("Web, полностью загружена FW " + imgInfoFW.fwVersion);
            return true;
        }

        public bool setFlashingBytesImgFW(long flashingSize_)
        {
            if (getEndInfo() != null)
                return false;
            long fw_size_prev_ = Interlocked.Exchange(ref flashingSize, flashingSize_);
            if (0L == fw_size_prev_)
                Txt("ККТ, начало загрузки FW " + imgInfoFW.fwVersion);
            else if (flashingSize_ == imgInfoFW.imgByteSize && fw_size_prev_ != flashingSize_)
                Txt("ККТ, полностью загружена FW " + imgInfoFW.fwVersion);
            return true;
        }

        public bool setFlashingRestSecondsImgFW(int restSeconds_)
        {
            if (getEndInfo() != null)
                return false;
            // Because the counter starts at 30, the first report logs the start of flashing;
            // reaching 0 from any other value logs the end.
            int fw_leftSeconds_prev_ = Interlocked.Exchange(ref flashingRestSeconds, restSeconds_);
            if (MAX_FLASH_SECONDS_30 == fw_leftSeconds_prev_)
                Txt("ККТ, начало обновления FW " + imgInfoFW.fwVersion);
            else if (0 == restSeconds_ && fw_leftSeconds_prev_ != restSeconds_)
                Txt("ККТ, закончено обновление FW " + imgInfoFW.fwVersion);
            return true;
        }

        public bool setWarnUpgradeFW(string txtWarn)
        {
            if(getEndInfo() != null)
                return false;
            // A warning that matches the last record, which is also an error with the same text,
            // is dropped, so a repeated warning is recorded once.
            TxtRecord? lastRec = txtRecords.Last();
            if (lastRec != null && 0 == lastRec.cmpObj(TxtRecord.RecType.ERR, txtWarn))
                return false;
            ERR(txtWarn);
            return true;
        }

        public int getTxtRecordCount()
        { return txtRecords.Count; }

        /// <summary>
        /// Returns the records from startInx on, or null when startInx is at or past the count; a
        /// negative index is treated as 0.
        /// </summary>
        public TxtRecord[]? getTxtRecords(int startInx = 0)
        {
            startInx    = Math.Max(0, startInx);
            int recCount  = txtRecords.Count;
            if (startInx >= recCount)
                return null;
            // The array is sized from a count taken before enumeration, so records appended
            // meanwhile are cut off by the length check below.
            recCount -= startInx;
            try
            {
                TxtRecord[] txtRecs = new TxtRecord[recCount];
                int         inx         = 0;
                foreach (TxtRecord txt in txtRecords)
                {
                    int newInx = inx - startInx;
                    if (newInx >= txtRecs.Length)
                        break;
                    if (inx >= startInx)
                    {
                        txtRecs[newInx] = txt;
                    }
                    ++inx;
                }
                return txtRecs;
            }
            catch (Exception ec)
            {
                LOG.WARN("Error getting status UpgradeFW $" + ec.Message,
                              "C:\\solrerex-services\\SelteVan\\FiscalThreadStatus.cs", 368);
            }
            return null;
        }

        private void    Txt(string txt_)
        { txtRecords.Enqueue(new TxtRecord(txt_, TxtRecord.RecType.REGULAR)); }

        private void    SUCCESS(string txt_)
        { txtRecords.Enqueue(new TxtRecord(txt_, TxtRecord.RecType.SUCCESS)); }

        private void    ERR(string txt_)
        { txtRecords.Enqueue(new TxtRecord(txt_, TxtRecord.RecType.ERR)); }
    }

    public class TxtRecord
    {
        public enum RecType
        {
            REGULAR = 1, SUCCESS = 2, ERR = -1,
        }
        public readonly DateTimeOffset recTime    = DateTimeOffset.Now;
        public readonly string      txt;
        public readonly RecType     recType;
        public TxtRecord(string txt_, TxtRecord.RecType recType_)
        {
            txt     = txt_;
            recType = recType_;
        }

        /// <summary>
        /// Compares the texts when the types match; otherwise it returns the difference of the enum
        /// values, e.g. REGULAR against ERR gives 1 - (-1) = 2, so 0 means the same type and equal
        /// text.
        /// </summary>
        public int cmpObj(TxtRecord.RecType recType_, string? txt_)
        {
            if(recType == recType_)
                return string.Compare(txt, txt_);
            return (int) recType - (int)recType_;
        }
    }

    public class FiscalComFlashTime
    {
    // Карта COM -> время начала операции.
        private ConcurrentDictionary<string, DateTimeOffset> fiscalCOM2FlashStartTime
                                            = new ConcurrentDictionary<string, DateTimeOffset>();
        
        /// <summary>
        /// Overwrites any earlier start time for the port; a null or empty name is rejected.
        /// </summary>
        public bool startFlashingFW(string nameSerialPort)
        {
            if (string.IsNullOrEmpty(nameSerialPort))
                return false;
            fiscalCOM2FlashStartTime[nameSerialPort] = DateTimeOffset.Now;
            return true;
        }

        public bool isFlashingFW(string nameSerialPort)
        {
            if (string.IsNullOrEmpty(nameSerialPort))
                return false;
            DateTimeOffset fiscalComFlashStartTime;
            if (!fiscalCOM2FlashStartTime.TryGetValue(nameSerialPort, out fiscalComFlashStartTime))
                return false;
            // True only while fewer than 30 seconds have passed since the last start recorded for
            // this port.
            return SolrerexStatusUpgradeFW.MAX_FLASH_SECONDS_30 > ((DateTimeOffset.Now - fiscalComFlashStartTime).TotalSeconds);
        }
    }

    public class ListMessages : List<CodeMsg>
    {
        public CodeMsg? FindMsgForCode(int c)
        {
            // Code 0 never matches; otherwise the first entry with that code is returned.
            if(0 != c)
            {
                for (int inx = 0; inx < Count; inx++)
                {
                    if (base[inx].code == c)
                        return base[inx];
                }
            }
            return null;
        }

        public CodeMsg? FindMsgForText(string? message)
        {
            for (int inx = 0; inx < Count; inx++)
            {
                // Matches on the string form of the message; the first equal entry wins.
                if (base[inx].message.ToString() == message)
                    return base[inx];
            }
            return null;
        }
    }
}
