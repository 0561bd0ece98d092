/*
 * Holds at most one pending firmware upgrade request: a push enqueues it only when nothing is
 * queued and then starts the upgrade on the given status set, and a consumer later takes it out
 * with pop.
 */
using System.Collections.Concurrent;

namespace selteVan
{
    public class QUpgradeFiscalInfoFW
    {
        private ConcurrentQueue<FiscalInfoFW> fiscalInfoFWs = new ConcurrentQueue<FiscalInfoFW>();

        public bool isEmpty()
        {
            return fiscalInfoFWs.IsEmpty;
        }

        public bool pushFiscalInfoFW2Upgrade(FiscalInfoFW? fiscalInfoFW2Upgrade, IFiscalStatusSet fiscalStatusSet)
        {
            if (fiscalInfoFW2Upgrade == null)
                return false;
            // The lock makes the emptiness check and the enqueue a single step, so two concurrent
            // pushes cannot both pass the check.
            lock (fiscalInfoFWs)
            {
                if (!fiscalInfoFWs.IsEmpty)
                {
                    LOG.WARN("Another upgrade FW is queued.", "C:\\solrerex-services\\SelteVan\\SolrerexHttpClient.cs", 22);
                    return false;
                }
                fiscalInfoFWs.Enqueue(fiscalInfoFW2Upgrade);
            }
            // Called outside the lock, and only after the enqueue has succeeded.
            fiscalStatusSet.startUpgradeFW(fiscalInfoFW2Upgrade.fiscalMAC,
                                           fiscalInfoFW2Upgrade.imgInfoFW,
                                           fiscalInfoFW2Upgrade.postApiDownloadFW);
            return true;
        }

        public bool popFiscalInfoFW2Upgrade(out FiscalInfoFW? fiscalInfoFW2Upgrade)
        {
            fiscalInfoFW2Upgrade = null;
            return fiscalInfoFWs.TryDequeue(out fiscalInfoFW2Upgrade)
                    && fiscalInfoFW2Upgrade != null;
        }
    }
}
