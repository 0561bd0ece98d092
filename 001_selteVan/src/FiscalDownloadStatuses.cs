/*
 * Keeps one firmware image download per fiscal device, keyed by MAC string, and sends each
 * operation to that device's ImgDownloadStatus. addInfoFW stores firmware info in an entry.
 * getDownloadReq then hands out the next block request, and each reply comes back through
 * addDownloadAnswer. getImgFWtoFlash asks the entry for the image to flash. Cancelled or rejected
 * downloads reset the entry, and cancels and empty blocks also report a failed upgrade through
 * IFiscalStatusSet.endUpgradeFW. Only requestDownloadStatus falls back to the sole entry for an
 * unknown MAC; the other lookups need an exact key.
 */
using System;
using System.Collections.Generic;
using static selteVan.FiscalCommon;
using System.Net.NetworkInformation;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace selteVan
{
    public class FiscalDownloadStatuses
    {
        /// <summary>
        /// Uses the default ordinal, case-sensitive string comparer, so one MAC written in two
        /// letter cases makes two separate entries.
        /// </summary>
        Dictionary<string, ImgDownloadStatus> mac2Download { get; set; }

        public FiscalDownloadStatuses(string[] fiscalMACs_)
        {
            mac2Download = new Dictionary<string, ImgDownloadStatus>();
            init(fiscalMACs_);
        }

        /// <summary>
        /// Cancels every tracked download and reports each non-null entry as a failed upgrade.
        /// Exceptions are swallowed per entry, so one failing reset or status call does not stop
        /// the rest of the loop.
        /// </summary>
        public void resetDownloads(IFiscalStatusSet fiscalStatusSet)
        {
            foreach (var entry in mac2Download)
            {
                try
                {
                    if (entry.Value != null)
                    {
                        entry.Value.reset();
                        fiscalStatusSet.endUpgradeFW(entry.Key, false, "Общая отмена обновлений FW");
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Tries an exact key first. Otherwise, with exactly one entry, the MAC is taken to belong
        /// to that single device: its status is returned, and ReplaceFiscalMAC is called with the
        /// old key, the new MAC and the map. E.g. map {"A"} asked for "B" returns A's status, while
        /// map {"A","C"} or an empty map asked for "B" returns null.
        /// </summary>
        private ImgDownloadStatus? requestDownloadStatus(string fiscalMAC_)
        {
            ImgDownloadStatus? imgDownloadStatus = null;

            if (mac2Download.TryGetValue(fiscalMAC_, out imgDownloadStatus))
            { return imgDownloadStatus; }

            if (1 != mac2Download.Count)
            { return null; }

            // Not actual FiscalMac!!!
            var currFiscal = mac2Download.First();
            imgDownloadStatus = currFiscal.Value;

            // Replace Processed MAC
            ReplaceFiscalMAC<Dictionary<string, ImgDownloadStatus>>(currFiscal.Key, fiscalMAC_, mac2Download);

            return imgDownloadStatus;
        }

        /// <summary>
        /// Returns false for a null or empty MAC or when no status is found, counting the
        /// single-entry fallback. Otherwise it resets the entry and reports the upgrade of
        /// fiscalMAC_ as failed.
        /// </summary>
        public bool resetDownload(string fiscalMAC_, IFiscalStatusSet fiscalStatusSet)
        {
            ImgDownloadStatus? imgDownloadStatus = null;

            if (string.IsNullOrEmpty(fiscalMAC_)
             || (imgDownloadStatus = requestDownloadStatus(fiscalMAC_)) == null)
            { return false; }

            imgDownloadStatus.reset();
            fiscalStatusSet.endUpgradeFW(fiscalMAC_, false, "Отмена обновления FW");

            return true;
        }

        /// <summary>
        /// Returns true only when the info was stored. It returns false on null input, a null MAC,
        /// no matching status, or a logged exception. It also returns false when the entry's
        /// CompareTo returns 0 for this serial and image info, which leaves the entry untouched.
        /// </summary>
        public bool addInfoFW(FiscalInfoFW fiscalInfoFW_)
        {
            try
            {
                ImgDownloadStatus? imgDownloadStatus = null;

                if (fiscalInfoFW_ == null
                 || fiscalInfoFW_.fiscalMAC == null
                 || (imgDownloadStatus = requestDownloadStatus(fiscalInfoFW_.fiscalMAC)) == null)
                {
                    return false;
                }


                if (imgDownloadStatus.CompareTo(fiscalInfoFW_.fiscalSN, fiscalInfoFW_.imgInfoFW) == 0)
                {
                    return false;
                }

                imgDownloadStatus.setFiscalInfoFW(
                        fiscalInfoFW_.fiscalMAC,
                        fiscalInfoFW_.fiscalSN,
                        fiscalInfoFW_.imgInfoFW,
                        fiscalInfoFW_.postApiDownloadFW);

                return true;
            }
            catch (Exception ex)
            { LOG.WARN("Cannot add FiscalInfoFW: '" + ex.Message + "'"); }

            return false;
        }

        /// <summary>
        /// Uses an exact-key lookup with no single-entry fallback. Any exception gives null.
        /// </summary>
        public FlashImgFW? getImgFWtoFlash(string fiscalMAC_)
        {
            try
            {
                ImgDownloadStatus? imgDownloadStatus = null;

                if (!string.IsNullOrEmpty(fiscalMAC_)
                     && mac2Download.TryGetValue(fiscalMAC_, out imgDownloadStatus)
                     && imgDownloadStatus != null)
                {
                    return imgDownloadStatus.getImgFWtoFlash(fiscalMAC_);
                }
            }
            catch (Exception) { }

            return null;
        }

        public ImgDownloadStatus? getImgDownloadStatus(string fiscalMAC_)
        {
            ImgDownloadStatus? imgDownloadStatus = null;

            if (!string.IsNullOrEmpty(fiscalMAC_)
                 && mac2Download.TryGetValue(fiscalMAC_, out imgDownloadStatus))
            {
                return imgDownloadStatus;
            }

            return null;
        }

        /// <summary>
        /// Scans entries in dictionary enumeration order and returns the first non-null request, so
        /// each call yields at most one request. The out value is that entry's postApiDownloadFW
        /// and stays null when nothing is pending.
        /// </summary>
        public ImgDownloadFW_Req? getDownloadReq(out string? postApiDownloadFW_)
        {
            postApiDownloadFW_ = null;

            ImgDownloadFW_Req? imgDownloadFW_Req = null;

            foreach (var entry in mac2Download)
            {
                if (entry.Value != null)
                {
                    if ((imgDownloadFW_Req = entry.Value.getDownloadReq(entry.Key)) != null)
                    {
                        postApiDownloadFW_ = entry.Value.postApiDownloadFW;
                        return imgDownloadFW_Req;
                    }
                }
            }

            return null;
        }

        public bool addDownloadAnswer(ImgDownloadFW_Answer downloadAnswer, IFiscalStatusSet fiscalStatus, out bool downloadComplete)
        {
            downloadComplete = false;

            if (downloadAnswer == null
                 || downloadAnswer.requestedDownload == null
                 || string.IsNullOrEmpty(downloadAnswer.requestedDownload.fiscalMAC))
            {
                return false;
            }

            var fiscalMAC = downloadAnswer.requestedDownload.fiscalMAC;
            ImgDownloadStatus? imgDownloadStatus = null;

            // Looks up the exact key only, with no single-entry fallback as in
            // requestDownloadStatus.
            if (!mac2Download.TryGetValue(fiscalMAC, out imgDownloadStatus)
                 || imgDownloadStatus == null)
            {
                LOG.WARN("Ignore download. Not found fiscalMAC: '" + fiscalMAC + "'");
                return false;
            }

            // An empty block aborts the download: the entry is reset and the upgrade is reported
            // as failed. The method still returns true, with downloadComplete left false.
            if (string.IsNullOrEmpty(downloadAnswer.hexImgBlock))
            {
                imgDownloadStatus.reset();
                LOG.WARN("Download FW aborted by getting empty data block.");

                fiscalStatus.endUpgradeFW(downloadAnswer.getFiscalMAC(), false, "Ошибка загрузки FW с Web, получен пустой блок данных.");
            }
            else if (!imgDownloadStatus.addDownloadAnswer(downloadAnswer, fiscalStatus, out downloadComplete))
            {
                // When the entry rejects the answer, it is reset and false is returned. Unlike the
                // empty-block path, no endUpgradeFW call is made here.
                imgDownloadStatus.reset();
                LOG.WARN("Download FW aborted.");

                return false;
            }

            return true;
        }

        private void init(string[] fiscalMACs_)
        {
            // Remove
            foreach (var entry in mac2Download)
            {
                if (!fiscalMACs_.Contains(entry.Key))
                { mac2Download.Remove(entry.Key); }
            }

            // Add
            foreach (var fiscalMAC in fiscalMACs_)
            {
                if (fiscalMAC != null
                    && 0 < fiscalMAC.Length
                    && !mac2Download.ContainsKey(fiscalMAC))
                {
                    mac2Download.Add(fiscalMAC, new ImgDownloadStatus());
                }
            }
        }
    }
}
