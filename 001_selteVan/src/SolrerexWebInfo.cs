/*
 * Defines the JSON messages exchanged with the web service and the state of one firmware download.
 * SolrerexWebInfo carries device status, while SolrerexPosRestAnswer and SolrerexWebInfo_Answer
 * carry replies that can announce a firmware image described by ImgInfoFW. ImgDownloadStatus
 * drives a block-wise download: setFiscalInfoFW starts or stops it, getDownloadReq builds the
 * request for the next block, addDownloadAnswer checks and stores each returned hex block, and
 * getImgFWtoFlash hands out the finished image once. Blocks must arrive in order, because each
 * answer is accepted only at the current downloaded size.
 */
using System;
using System.Linq;
using System.Text.Json;


namespace selteVan
{
    public class SolrerexWebInfo
    {
        public bool resetDownload;

        public string sn { get; set; }
        public DateTime? firstQueuedDate { get; set; }
        public int countQueuedDocs { get; set; }
        public DateTime? fnValidTo { get; set; }
        public string version { get; set; }
        public string shiftStatus { get; set; }
        public DateTime currTime { get; set; }

        public string macAddr { get; set; }
        public string userINN { get; set; }

        public string solrerexPosVer { get; set; }
        public string solrerexPosArch { get; set; }

        /// <summary>
        /// Every string starts as "", so no text field is null. firstQueuedDate stays null,
        /// fnValidTo uses local time and currTime uses UTC.
        /// </summary>
        public SolrerexWebInfo()
        {
            // Инициалиируем пустой json пакет
            this.sn = "";
            this.firstQueuedDate = null;
            this.countQueuedDocs = 0;
            this.fnValidTo = DateTime.Now;
            this.version = "";
            this.shiftStatus = "";
            this.currTime = DateTime.UtcNow;
            this.macAddr = "";
            this.userINN = "";
            this.solrerexPosVer = "";
            this.solrerexPosArch = "";
        }
    }

    public class SolrerexPosRestAnswer
    {
        public string infoForUser { get; set; }
        public string availableFwDescription { get; set; }

        public ImgInfoFW availableImgInfoFW { get; set; }

        /// <summary>
        /// Version of the announced image, or "" when none is announced. As a public get-only
        /// property it is written by toJSON and skipped when reading JSON.
        /// </summary>
        public string AvailableFwVer
        {
            get
            {
                if (this.availableImgInfoFW != null) { return this.availableImgInfoFW.fwVersion; }
                return "";
            }
        }

        public string toJSON()
        {
            return System.Text.Json.JsonSerializer.Serialize(this);
        }
        /// <summary>
        /// Returns null for null or empty input, and also for invalid JSON after logging the parser
        /// message.
        /// </summary>
        public static SolrerexPosRestAnswer FromJSON(string jsonContent)
        {
            if (string.IsNullOrEmpty(jsonContent)) { return null; }
            try
            {
                return System.Text.Json.JsonSerializer.Deserialize<SolrerexPosRestAnswer>(jsonContent);
            }
            catch (Exception excptn)
            {
                LOG.WARN("Cannot parse '" + excptn.Message + "'");
            }
            return null;
        }

        /// <summary>
        /// Null-safe ordering: two nulls are equal, and null sorts before any answer.
        /// </summary>
        public static int CompareTo(SolrerexPosRestAnswer lhs, SolrerexPosRestAnswer rhs)
        {
            if (lhs != null && rhs != null) { return lhs.CompareTo(rhs); }
            return Convert.ToInt32(lhs != null) - Convert.ToInt32(rhs != null);
        }
        /// <summary>
        /// Compares the user text, then the announced image, then its description; the first
        /// difference decides.
        /// </summary>
        public int CompareTo(SolrerexPosRestAnswer other)
        {
            if(other == null) { return 1; }
            int diffCmp = string.Compare(this.infoForUser, other.infoForUser);
            if (0 != diffCmp) { return diffCmp; }
            diffCmp = ImgInfoFW.CompareTo(this.availableImgInfoFW, other.availableImgInfoFW);
            if (0 != diffCmp) { return diffCmp; }
            return string.Compare(this.availableFwDescription, other.availableFwDescription);
        }

        public const string POST_API_DOWNLOAD_FW = "/api/solrerex_download_fw";
    }

    public class ImgInfoFW
    {
        public string fwVersion { get; set; }
        public long imgByteSize { get; set; }
        public uint imgCRC32 { get; set; }
        public ImgInfoFW()
        {
            this.fwVersion = "";
            this.imgByteSize = 0;
            this.imgCRC32 = 0;
        }
        public ImgInfoFW(string fwVersion_, long imgByteSize_, uint imgCRC32_)
        {
            this.fwVersion = fwVersion_;
            this.imgByteSize = imgByteSize_;
            this.imgCRC32 = imgCRC32_;
        }


        /// <summary>
        /// Overwrites all three fields of outOther, which must not be null.
        /// </summary>
        public void copyTo(ImgInfoFW outOther)
        {
            outOther.fwVersion = this.fwVersion;
            outOther.imgByteSize = this.imgByteSize;
            outOther.imgCRC32 = this.imgCRC32;
        }
        public static int CompareTo(ImgInfoFW lhs, ImgInfoFW rhs)
        {
            if(lhs != null && rhs != null) { return lhs.CompareTo(rhs); }
            return Convert.ToInt32(lhs != null) - Convert.ToInt32(rhs != null);
        }
        /// <summary>
        /// Orders by FiscalCommon.CmpVersion first, then size, then CRC. The unsigned CRCs are
        /// compared rather than subtracted, so the result cannot wrap and show the wrong sign.
        /// </summary>
        public int CompareTo(ImgInfoFW other)
        {
            if (other == null) { return 1; }
            int diffCmp = FiscalCommon.CmpVersion(this.fwVersion, other.fwVersion);
            if (0 != diffCmp) { return diffCmp; }
            if (this.imgByteSize != other.imgByteSize)
            {             
                return Convert.ToInt32(this.imgByteSize - other.imgByteSize);
            }
            if (this.imgCRC32 != other.imgCRC32)
            {
                return this.imgCRC32 < other.imgCRC32 ? -1 : 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Bundles a fiscal's MAC and serial number with the image to fetch and the request path to
    /// fetch it from; the path is fixed at construction.
    /// </summary>
    public class FiscalInfoFW
    {
        public string fiscalMAC { get; set; }
        public string fiscalSN { get; set; }
        public ImgInfoFW imgInfoFW { get; set; }
        public readonly string postApiDownloadFW;

        public FiscalInfoFW(string fiscalMAC_, string fiscalSN_, ImgInfoFW imgInfoFW_, string postApiDownloadFW_)
        {
            this.fiscalMAC = fiscalMAC_;
            this.fiscalSN = fiscalSN_;
            this.imgInfoFW = imgInfoFW_;
            this.postApiDownloadFW = postApiDownloadFW_;
        }
    }


    public class SolrerexWebInfo_Answer
    {
        public string deliveryStatus { get; set; }
        public ImgInfoFW upgradeFW { get; set; }

        public string toJSON()
        {
            return System.Text.Json.JsonSerializer.Serialize(this);
        }

        /// <summary>
        /// Only null is turned away up front. An empty string fails inside the parser, is logged
        /// together with the JSON text, and also gives null.
        /// </summary>
        public static SolrerexWebInfo_Answer FromJSON(string jsonContent)
        {
            if(jsonContent == null) { return null; }
            try
            {
                return System.Text.Json.JsonSerializer.Deserialize<SolrerexWebInfo_Answer>(jsonContent);
            }
            catch(Exception excptn)
            {
                LOG.WARN("Cannot parse '" + excptn.Message + "', JSON:'" + jsonContent + "'");
            }
            return null;
        }
    }

    /// <summary>
    /// Request for one image block. It names the fiscal and the image and asks for data starting at
    /// imgByteOffset, which ImgDownloadStatus sets to the number of bytes already received.
    /// </summary>
    public class ImgDownloadFW_Req
    {
        public string fiscalMAC { get; set; }
        public string fiscalSN { get; set; }
        public string fwVersion { get; set; }
        public uint imgCRC32 { get; set; }
        public long imgByteOffset { get; set; }

        public ImgDownloadFW_Req()
        {
        }
        public ImgDownloadFW_Req(string fiscalMAC_, string fiscalSN_, string fwVersion_, uint imgCRC32_, long byteOffset_)
        {
            this.fiscalMAC = fiscalMAC_;
            this.fiscalSN = fiscalSN_;
            this.fwVersion = fwVersion_;
            this.imgCRC32 = imgCRC32_;
            this.imgByteOffset = byteOffset_;
        }

        /// <summary>
        /// Orders by MAC, serial number, version, CRC and offset in turn.
        /// </summary>
        public int CompareTo(ImgDownloadFW_Req other)
        {
            if (other == null) { return 1; }
            int diffCmp = string.Compare(this.fiscalMAC, other.fiscalMAC);
            if (diffCmp != 0) { return diffCmp; }
            diffCmp = string.Compare(this.fiscalSN, other.fiscalSN);
            if (diffCmp != 0) { return diffCmp; }
            diffCmp = string.Compare(this.fwVersion, other.fwVersion);
            if (diffCmp != 0) { return diffCmp; }
            if (this.imgCRC32 != other.imgCRC32) { return this.imgCRC32 < other.imgCRC32 ? -1 : 1; }
            return this.imgByteOffset.CompareTo(other.imgByteOffset);
        }

        public static ImgDownloadFW_Req FromJSON(string jsonContent)
        {
            if (string.IsNullOrEmpty(jsonContent)) { return null; }
            try
            {
                return System.Text.Json.JsonSerializer.Deserialize<ImgDownloadFW_Req>(jsonContent);
            }
            catch (Exception excptn)
            {
                LOG.WARN("Cannot parse '" + excptn.Message + "', JSON:'" + jsonContent + "'");
            }
            return null;
        }
        public override string ToString()
        {
            try { return $"SN{fiscalSN} VerFW{this.fwVersion} MAC{this.fiscalMAC} CRC{this.imgCRC32} Offset{this.imgByteOffset}"; }
            catch(Exception) { 
            }
            return base.ToString();
        }
    }
    /// <summary>
    /// Reply to one block request. It echoes the request so the block can be matched to its image
    /// and offset, and it carries the block as hex text with the block's own CRC32.
    /// </summary>
    public class ImgDownloadFW_Answer
    {
        public ImgDownloadFW_Req requestedDownload { get; set; }
        public uint imgBlockCRC32 { get; set; }
        public string hexImgBlock { get; set; }

        public ImgDownloadFW_Answer()
        {
        }
        public string getFiscalMAC()
        {
            return this.requestedDownload == null ? null : this.requestedDownload.fiscalMAC;
        }
        public ImgDownloadFW_Answer(ImgDownloadFW_Req requestedDownload_)
        {
            this.requestedDownload = requestedDownload_;
            this.imgBlockCRC32 = 0;
            this.hexImgBlock = null;
        }

        public static ImgDownloadFW_Answer FromJSON(string jsonContent)
        {
            if (string.IsNullOrEmpty(jsonContent)) { return null; }
            try
            {
                return System.Text.Json.JsonSerializer.Deserialize<ImgDownloadFW_Answer>(jsonContent);
            }
            catch (Exception excptn)
            {
                LOG.WARN("Cannot parse '" + excptn.Message + "', JSON:'" + jsonContent + "'");
            }
            return null;
        }

        public string toJSON()
        {
            return System.Text.Json.JsonSerializer.Serialize(this);
        }
    }

    /// <summary>
    /// Progress of one firmware image download for one fiscal serial number; reset and
    /// setFiscalInfoFW clear it.
    /// </summary>
    public class ImgDownloadStatus
    {
        public string fiscalSN { get; set; }
        public ImgInfoFW imgInfoFW { get; set; }
        public string postApiDownloadFW;

        public long downloadedSize { get; set; }
        public uint downloadedCRC32 { get; set; }
        /// <summary>
        /// Buffer the size of the whole image; the first downloadedSize bytes are the data verified
        /// so far.
        /// </summary>
        public byte[] downloadedBytes;

        /// <summary>
        /// Set once a complete, CRC-checked image is present and cleared when getImgFWtoFlash hands
        /// it out, so each finished download is offered for flashing only once.
        /// </summary>
        private bool flashRequired;

        public ImgDownloadStatus()
        {
            this.fiscalSN = null;
            this.imgInfoFW = null;
            this.downloadedSize = 0;
            this.downloadedCRC32 = 0;
            this.downloadedBytes = null;
        }
        public void reset()
        {
            this.fiscalSN = null;
            this.imgInfoFW = null;
            this.postApiDownloadFW = null;
            this.downloadedSize = 0;
            this.downloadedCRC32 = 0;
            this.downloadedBytes = null;
            this.flashRequired = false;
        }

        /// <summary>
        /// Returns the image only when the announced size is valid, the downloaded size and CRC
        /// match it, the buffer has that length and flashing is still pending. ToArray gives the
        /// caller its own copy, so a later reset or new download does not change it.
        /// </summary>
        public FlashImgFW getImgFWtoFlash(string fiscalMAC_)
        {
            if (  string.IsNullOrEmpty(fiscalMAC_) || string.IsNullOrEmpty(this.fiscalSN)
                    || this.imgInfoFW == null || !FiscalCommon.IsValidImgSize(this.imgInfoFW.imgByteSize)
                    || this.imgInfoFW.imgByteSize != this.downloadedSize || this.imgInfoFW.imgCRC32 != this.downloadedCRC32
                    || this.downloadedBytes == null || this.downloadedBytes.Length != this.imgInfoFW.imgByteSize || !this.flashRequired)
            {
                return null;
            }

            this.flashRequired = false;
            return new FlashImgFW(fiscalMAC_, this.fiscalSN, this.imgInfoFW.fwVersion, this.imgInfoFW.imgCRC32, this.downloadedBytes.ToArray());
        }

        /// <summary>
        /// Returns null when the MAC, serial number or image info is missing, and also once the
        /// whole image has arrived; a CRC mismatch at that point is only logged. Otherwise it asks
        /// for the next block at the current size, e.g. offset 512 of a 1000-byte image after 512
        /// bytes have arrived.
        /// </summary>
        public ImgDownloadFW_Req getDownloadReq(string fiscalMAC_)
        {
            if (   FiscalCommon.IsEmpty(fiscalMAC_) || FiscalCommon.IsEmpty(this.fiscalSN) || this.imgInfoFW == null)
            {
                return null;
            }
            if (this.downloadedSize == this.imgInfoFW.imgByteSize)
            {
                if(this.downloadedCRC32 != this.imgInfoFW.imgCRC32)
                {
                    LOG.WARN("Failed CRC32 check for downloaded '" + this.imgInfoFW.fwVersion + "' SN='" + this.fiscalSN + "'");
                }
                return null;
            }
            return new ImgDownloadFW_Req(fiscalMAC_, this.fiscalSN, this.imgInfoFW.fwVersion, this.imgInfoFW.imgCRC32, this.downloadedSize);
        }

        /// <summary>
        /// A block is accepted only if the echoed serial number, version and image CRC match the
        /// current download; otherwise the method returns false and leaves the state unchanged.
        /// downloadComplete is true only when the full size has arrived with the expected image
        /// CRC.
        /// </summary>
        public bool addDownloadAnswer(ImgDownloadFW_Answer downloadAnswer, IFiscalStatusSet fiscalStatus, out bool downloadComplete)
        {
            downloadComplete = false;
            if (downloadAnswer == null || downloadAnswer.requestedDownload == null) { return false; }

            if (0 != string.Compare(this.fiscalSN, downloadAnswer.requestedDownload.fiscalSN))
            {
                LOG.WARN("Ignore download. Failed SN check. ExpectedSN='" + this.fiscalSN
                    + "' receivedSN='" + downloadAnswer.requestedDownload.fiscalSN + "'");
                return false;
            }
            if(this.imgInfoFW == null)
            {
                LOG.WARN("Ignore download. Empty imgInfoFW.");
                return false;
            }
            if(0 != string.Compare(this.imgInfoFW.fwVersion, downloadAnswer.requestedDownload.fwVersion))
            {
                LOG.WARN("Ignore download. Failed VERSION check. ExpectedVER='" + this.imgInfoFW.fwVersion
                    + "' receivedVER='" + downloadAnswer.requestedDownload.fwVersion + "'");
                return false;
            }
            if(this.imgInfoFW.imgCRC32 != downloadAnswer.requestedDownload.imgCRC32)
            {
                LOG.WARN("Ignore download. Failed FW image CRC check. ExpectedCRC=" + this.imgInfoFW.imgCRC32
                    + " receivedCRC=" + downloadAnswer.requestedDownload.imgCRC32);
                return false;
            }

            int lenHexImgBlock = 0;
            // Each byte is two hex characters, so the text must have even length and at least 16
            // characters, i.e. 8 bytes.
            if (string.IsNullOrEmpty(downloadAnswer.hexImgBlock) 
                || (16 > (lenHexImgBlock = downloadAnswer.hexImgBlock.Length))
                || (0 != lenHexImgBlock % 2))
            {
                LOG.WARN("Ignore download. Invalid data block. TxtLen=" + lenHexImgBlock + " Ver=" + this.imgInfoFW.fwVersion);
                return false;
            }

            // The block must start exactly at the downloaded size and end within the image. With a
            // 4096-byte image and 1024 bytes received, a 2048-character block at offset 1024 ends
            // at byte 2048 and passes, while a repeated block at offset 0 is rejected.
            if (!FiscalCommon.IsValidImgSize(this.imgInfoFW.imgByteSize)
                || 0 > downloadAnswer.requestedDownload.imgByteOffset
                || (lenHexImgBlock / 2 + downloadAnswer.requestedDownload.imgByteOffset) > this.imgInfoFW.imgByteSize
                || this.downloadedSize != downloadAnswer.requestedDownload.imgByteOffset)
            {
                LOG.WARN("Ignore download. Failed offset Check. ImgSize=" + this.imgInfoFW.imgByteSize + " OffsetInImage="
                    + downloadAnswer.requestedDownload.imgByteOffset + " ByteBlockSize=" + (lenHexImgBlock/2) + " DownloadedSize="
                    + this.downloadedSize+ " Ver=" + this.imgInfoFW.fwVersion);
                return false;
            }

            if (this.downloadedBytes == null)
            {
                this.downloadedBytes = new byte[this.imgInfoFW.imgByteSize];
            }
            if (this.downloadedBytes.Length != this.imgInfoFW.imgByteSize)
            {
                LOG.WARN("Ignore download. Invalid buffer size=" + this.downloadedBytes.Length
                    + " imgSize=" + this.imgInfoFW.imgByteSize + " Ver=" + this.imgInfoFW.fwVersion);
                return false;
            }
            int idxStartByte = Convert.ToInt32(this.downloadedSize);
            // Bytes are decoded straight into the buffer at the current size. If a later check
            // fails, downloadedSize is not advanced, so the next accepted block at this offset
            // overwrites them.
            int newByteSize = FiscalCommon.TxtHex2bytes(downloadAnswer.hexImgBlock, this.downloadedBytes, idxStartByte);
            if (1 > newByteSize || newByteSize != (lenHexImgBlock/2))
            {
                LOG.WARN("Ignore download. Failed byte convert, newByteSize=" + newByteSize + " Ver=" + this.imgInfoFW.fwVersion);
                return false;
            }
            // The block CRC covers only the new bytes and is checked against the CRC sent with the
            // block.
            Crc32Calculator crcCalculator = new Crc32Calculator();
            uint crc32_ = crcCalculator.CalcCrc(this.downloadedBytes, idxStartByte, newByteSize);
            if (crc32_ != downloadAnswer.imgBlockCRC32)
            {
                LOG.WARN("Ignore download. Failed block CRC check calcCRC=" + crc32_ + " receivedCRC=" + downloadAnswer.imgBlockCRC32 + " Ver=" + this.imgInfoFW.fwVersion);
                return false;
            }
            this.downloadedSize += newByteSize;

            // The whole-image CRC is recomputed from byte 0 after every block rather than updated
            // incrementally.
            this.downloadedCRC32 = crcCalculator.CalcCrc(this.downloadedBytes, 0, Convert.ToInt32(this.downloadedSize));
            if(downloadAnswer.requestedDownload != null)
            {
                // Reports progress for the fiscal's MAC through the status interface.
                fiscalStatus.setDownloadedBytesImgFW(downloadAnswer.requestedDownload.fiscalMAC, this.downloadedSize);
            }

            downloadComplete = (this.downloadedSize == this.imgInfoFW.imgByteSize) 
                                && (this.downloadedCRC32 == this.imgInfoFW.imgCRC32);

            LOG.INFO($"Downloaded {this.downloadedSize} of {this.imgInfoFW.imgByteSize} bytes.");

            // A full-size image with the wrong CRC returns false but keeps its size, so
            // getDownloadReq stops asking for blocks until setFiscalInfoFW restarts the download.
            if (this.downloadedSize > this.imgInfoFW.imgByteSize
                    || (this.downloadedSize == this.imgInfoFW.imgByteSize && this.downloadedCRC32 != this.imgInfoFW.imgCRC32))
            {
                LOG.WARN("Failed CRC check of FW image.");
                return false;
            }

            if (!this.flashRequired && downloadComplete)
            {
                LOG.INFO("Download complete and Flash ImageFW is required. Ver=" + this.imgInfoFW.fwVersion);
                this.flashRequired = true;
            }

            return true;
        }

        /// <summary>
        /// Tells whether this download is for the given serial number and image. Nulls sort before
        /// non-null values, and serial numbers are compared culture-sensitively before the images
        /// are compared.
        /// </summary>
        public int CompareTo(string fiscalSN_, ImgInfoFW imgInfoFW_)
        {
            if ((this.fiscalSN != null) != (fiscalSN_ != null)) { return Convert.ToInt32(this.fiscalSN != null) - Convert.ToInt32( fiscalSN_ != null); }
            int diffCmp;
            if (null != this.fiscalSN && 0 != (diffCmp = this.fiscalSN.CompareTo(fiscalSN_))) { return diffCmp; }
            if ((this.imgInfoFW != null) != (imgInfoFW_ != null)) { return Convert.ToInt32(this.imgInfoFW != null) - Convert.ToInt32( imgInfoFW_ != null); }
            if(this.imgInfoFW != null && 0 != (diffCmp = this.imgInfoFW.CompareTo(imgInfoFW_))) { return diffCmp; }
            return 0;
        }

        /// <summary>
        /// Starts, restarts or stops a download; every call discards progress, even for the same
        /// image. A null image stops downloading, and an image with an invalid size is refused with
        /// a warning.
        /// </summary>
        public void setFiscalInfoFW(string fiscalMAC_, string fiscalSN_, ImgInfoFW imgInfoFW_, string postApiDownloadFW_)
        {
            this.fiscalSN = fiscalSN_;
            if (imgInfoFW_ == null)
            {
                this.imgInfoFW = null;
                LOG.INFO($"Stop download FW. SN='{this.fiscalSN}' MAC='{fiscalMAC_}'");
            }
            else if (!FiscalCommon.IsValidImgSize(imgInfoFW_.imgByteSize))
            {
                this.imgInfoFW = null;
                LOG.WARN("Invalid FW Image size=" + imgInfoFW_.imgByteSize);
            }
            else
            {
                this.imgInfoFW = imgInfoFW_;
            }
            this.downloadedSize = 0;
            this.downloadedCRC32 = 0;
            this.downloadedBytes = null;
            this.flashRequired = false;

            this.postApiDownloadFW = postApiDownloadFW_;

            // The buffer is allocated here only when the image, serial number and MAC are all
            // present; otherwise addDownloadAnswer allocates it on the first accepted block.
            if (this.imgInfoFW != null && !FiscalCommon.IsEmpty(this.fiscalSN) && !FiscalCommon.IsEmpty(fiscalMAC_))
            {
                this.downloadedBytes = new byte[this.imgInfoFW.imgByteSize];
                LOG.INFO($"Download FW. VER='{this.imgInfoFW.fwVersion}' SN='{this.fiscalSN}' MAC='{fiscalMAC_}'");
            }
        }
    }
}
