using System;
using System.IO;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;


namespace selteVan
{
    public class SolrerexPosCfg
    {
        public const string CFG_FILE_NAME = "SolrerexPOS.cfg";
        public const string SOLREREX_FOLDER_NAME = ".solrerex.id.data";

        public const string LOCALHOST_IP = "127.0.0.1";
        public const int PREDEF_SOCKET_PORT = 32040;

        public FiscalComPortNames fiscalComPorts { get; set; }
        public SocketPort2Fiscal[] fiscals { get; set; }

        public SolrerexHttpClientCfg httpClientCfg { get; set; }
        public int minLogLevel { get; set; }


        public SolrerexPosCfg()
        {
            this.resetObj();            
        }
        /// <summary>
        /// The COM list and HTTP settings get new objects through their own copy helpers; the
        /// fiscal array goes through SocketPort2Fiscal.CloneFiscals.
        /// </summary>
        public SolrerexPosCfg(SolrerexPosCfg rhs)
            : this()
        {
            this.fiscalComPorts = new FiscalComPortNames(rhs.fiscalComPorts);
            this.fiscals = SocketPort2Fiscal.CloneFiscals(rhs.fiscals);
            this.httpClientCfg = SolrerexHttpClientCfg.Clone(rhs.httpClientCfg);
            this.minLogLevel = rhs.minLogLevel;
        }

        public static SolrerexPosCfg Clone(SolrerexPosCfg origObj)
        {
            if (origObj == null) { return null; }
            return new SolrerexPosCfg(origObj);
        }
        /// <summary>
        /// Defaults: no fiscals, an empty COM list (meaning all ports), log level 1 and the
        /// built-in HTTP addresses.
        /// </summary>
        public void resetObj()
        {
            this.fiscalComPorts = new FiscalComPortNames();
            this.fiscals = null;
            this.minLogLevel = 1;
            this.httpClientCfg = new SolrerexHttpClientCfg();
        }

        public SocketPort2Fiscal getFirstFiscal()
        {
            if(this.fiscals == null || 0 == this.fiscals.Length) { return null; }
            return this.fiscals[0];
        }

        /// <summary>
        /// An entry is dropped when it is null, its port is below 1 or its MAC is empty. Among
        /// entries that share a MAC or a port, the lowest index survives, because each kept entry
        /// nulls every conflicting entry before the outer loop reaches it.
        /// </summary>
        public void validateCfg()
        {
            if(this.fiscals == null) { return; }

            for (int iFiscal = 0; iFiscal < this.fiscals.Length; ++iFiscal)
            {
                SocketPort2Fiscal fsc1 = this.fiscals[iFiscal];
                if(fsc1 == null || 1 > fsc1.SocketPort || string.IsNullOrEmpty(fsc1.FiscalMac))
                {
                    this.fiscals[iFiscal] = null;
                    continue;
                }

                for (int iFiscal2 = 0; fsc1 != null && iFiscal2 < this.fiscals.Length; ++iFiscal2)
                {
                    SocketPort2Fiscal fsc2 = this.fiscals[iFiscal2];
                    // Reference comparison, so only the entry itself is skipped.
                    if(fsc2 == null || fsc1 == fsc2)
                        continue;

                    if(0 == string.Compare(fsc1.FiscalMac, fsc2.FiscalMac))
                    {
                        Console.WriteLine("Fiscal MAC" + fsc1.FiscalMac + " already defined in CFG file.");
                        this.fiscals[iFiscal2] = null;
                    }
                    else if (fsc1.SocketPort == fsc2.SocketPort)
                    {
                        Console.WriteLine($"Fiscal Port={fsc1.SocketPort} already defined in CFG file.");
                        this.fiscals[iFiscal2] = null;
                    }
                }
            }

            int nrFiscals = 0;
            foreach (SocketPort2Fiscal fsc1 in this.fiscals)
            {
                nrFiscals += Convert.ToInt32(fsc1 != null);
            }
            // The count is capped at 2, so with three valid entries the array is rebuilt from the
            // first two. Example: [A:32040, B:32040, C:32041] loses B to the port clash and
            // becomes [A, C].
            if(nrFiscals > 2) { nrFiscals = 2; }
            // Nothing was dropped, so the array is kept as it is.
            if(nrFiscals == this.fiscals.Length) { return; }

            if (0 == nrFiscals)
            {
                this.fiscals = null;
                return;
            }

            // перестраиваем список fiscals, убирая пустые записи
            SocketPort2Fiscal[] newFiscals = new SocketPort2Fiscal[nrFiscals];
            int iNewFiscals = 0;
            for (int iFiscal1 = 0; iFiscal1 < this.fiscals.Length && iNewFiscals < newFiscals.Length; ++iFiscal1)
            {
                if (this.fiscals[iFiscal1] != null)
                {
                    newFiscals[iNewFiscals] = this.fiscals[iFiscal1];
                    iNewFiscals++;
                }
            }
            this.fiscals = newFiscals;
        }

        /// <summary>
        /// Returns false without changes if connect is null or both values are empty. The MAC is
        /// matched exactly and case-sensitively against the stored ones.
        /// </summary>
        public bool updateCfg(string fiscalMac_, string fiscalCom_, ISolrerexConnect solrerexConnect_)
        {
            if (solrerexConnect_ == null) { return false; }
            if (string.IsNullOrEmpty(fiscalMac_) && string.IsNullOrEmpty(fiscalCom_)) { return false;  }

            bool isNeedUpdateCfg = false;
            // Добавляем новый FiscalMAC если его не было; без MAC записи ККТ не меняются
            if (!string.IsNullOrEmpty(fiscalMac_) && (this.fiscals == null || -1 == Array.FindIndex(this.fiscals, item => 0 == string.Compare(item.FiscalMac, fiscalMac_))))
            {
                // With one known fiscal, the new MAC is appended on a free port other than the
                // first entry's port.
                if (this.fiscals != null && 1 == this.fiscals.Length)
                {
                    SocketPort2Fiscal[] newFiscals = new SocketPort2Fiscal[] {
                            this.fiscals[0], null };
                    int freePort = FindFreeSocketPort(solrerexConnect_, this.fiscals[0].SocketPort);
                    newFiscals[1] = new SocketPort2Fiscal(freePort, fiscalMac_);
                    this.fiscals = newFiscals;
                    isNeedUpdateCfg = true;
                }
                else if (this.fiscals != null && 2 == this.fiscals.Length)
                {
                    // With two known fiscals, the entries rotate: the old second moves to slot 0,
                    // and the old first keeps its socket port but takes the new MAC in slot 1.
                    // Example: [A:32040, B:32041] plus C gives [B:32041, C:32040].
                    SocketPort2Fiscal tmpFscl = Interlocked.Exchange(ref this.fiscals[0], this.fiscals[1]);
                    tmpFscl.FiscalMac = fiscalMac_;
                    this.fiscals[1] = tmpFscl;
                    isNeedUpdateCfg = true;
                }
                else
                {
                    // No fiscals yet: start a one-entry array on the first free port.
                    int freePort = SolrerexPosCfg.FindFreeSocketPort(solrerexConnect_, -1);
                    this.fiscals = new SocketPort2Fiscal[] {
                        new SocketPort2Fiscal(freePort, fiscalMac_)
                    };
                    isNeedUpdateCfg = true;
                }
            }
            // The COM port is recorded when the fiscals changed, when exactly one fiscal exists,
            // or when several exist and the COM list is already non-empty. With several fiscals
            // and an empty list (all ports), the list stays empty.
            bool atLeastComPortDefined = this.fiscals != null && (1 == this.fiscals.Length || (1 < this.fiscals.Length && this.fiscalComPorts != null && 0 < this.fiscalComPorts.names.Count));
            if (isNeedUpdateCfg || atLeastComPortDefined)
            {
                if (this.fiscalComPorts != null)
                {
                    // addComPort returns false for empty or already listed names, so repeated
                    // calls do not count as changes.
                    isNeedUpdateCfg |= this.fiscalComPorts.addComPort(fiscalCom_);
                }
                else
                {
                    this.fiscalComPorts = new FiscalComPortNames(fiscalCom_);
                    isNeedUpdateCfg = true;
                }
            }

            return isNeedUpdateCfg;
        }

        public static int FindFreeSocketPort(ISolrerexConnect solrerexConnect_, int reservedPort = -1)
        {
            int SocketPort = PREDEF_SOCKET_PORT;
            for (int i = 0; solrerexConnect_ != null && i < 5; ++i)
            {
                if (SocketPort != reservedPort && !solrerexConnect_.checkSocketConnect(SolrerexPosCfg.LOCALHOST_IP, SocketPort))
                {
                    return SocketPort;
                }
                ++SocketPort;
            }
            SocketPort = PREDEF_SOCKET_PORT;
            return SocketPort + Convert.ToInt32(reservedPort == SocketPort);
        }


        /// <summary>
        /// Compares COM lists, HTTP settings and log level, then fiscals by null, length and each
        /// entry in turn. Null configurations and null fiscal arrays sort before non-null ones.
        /// </summary>
        public static int Compare(SolrerexPosCfg left, SolrerexPosCfg right)
        {
            if (left == null || right == null)
            {
                return Convert.ToInt32(left != null) - Convert.ToInt32(right != null);
            }

            int diffCmp = FiscalComPortNames.Compare(left.fiscalComPorts, right.fiscalComPorts);
            if(0 != diffCmp) { return diffCmp; }

            if (0 != (diffCmp = SolrerexHttpClientCfg.Compare(left.httpClientCfg, right.httpClientCfg))) { return diffCmp; }
            if (left.minLogLevel != right.minLogLevel) { return left.minLogLevel - right.minLogLevel; }
            if (left.fiscals == null || right.fiscals == null) { return Convert.ToInt32(left.fiscals != null) - Convert.ToInt32(right.fiscals != null); }
            if (left.fiscals.Length != right.fiscals.Length) { return left.fiscals.Length - right.fiscals.Length; }
            for(int i = 0; i < left.fiscals.Length; ++i)
            {
                diffCmp = SocketPort2Fiscal.Compare(left.fiscals[i], right.fiscals[i]);
                if(0 != diffCmp) { return diffCmp; }
            }
            return 0;
        }

        /// <summary>
        /// Creates the folder if it is missing; on any exception it logs a warning and returns
        /// null.
        /// </summary>
        public static string GetSolrerexDataDir()
        {
            try
            {
                string solrerexDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), SolrerexPosCfg.SOLREREX_FOLDER_NAME);
                if (!Directory.Exists(solrerexDataDir))
                {
                    Directory.CreateDirectory(solrerexDataDir);
                }
                return solrerexDataDir;
            }
            catch (Exception excptn)
            {
                LOG.WARN("Cannot create data folder: " + excptn.Message);
            }
            return null;
        }

        public static string GetFullPathSolrerexPosCfg()
        {
            return Path.Combine(SolrerexPosCfg.GetSolrerexDataDir(), SolrerexPosCfg.CFG_FILE_NAME);
        }
        public bool isEmpty()
        {
            return this.fiscals == null || 0 == this.fiscals.Length;
        }
    }
}
