/*
 * Checks how SolrerexPosCfg prunes its fiscal list, gives each new MAC a socket port, deep-clones
 * and compares itself, and survives a JSON round trip through SolrerexFormCtrl. The BusyPorts stub
 * stands in for the socket probe, so the tests decide which local ports look taken. Pairs flattens
 * the fiscal list into "port=MAC" strings in list order, so one assertion can check both the order
 * and the contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using selteVan;
using Xunit;

namespace ZendeDor.Tests
{
    public class SolrerexPosCfgTests
    {
        /// <summary>
        /// ISolrerexConnect of the tests: the listed ports answer as taken.
        /// </summary>
        class BusyPorts : ISolrerexConnect
        {
            readonly HashSet<int> ports;
            public BusyPorts(params int[] ports_) { ports = new HashSet<int>(ports_); }
            /// <summary>
            /// A port counts as busy only when the host is LOCALHOST_IP and the port is in the set,
            /// so a probe of any other host finds every port free.
            /// </summary>
            public bool checkSocketConnect(string host_, int port_) => host_ == SolrerexPosCfg.LOCALHOST_IP && ports.Contains(port_);
        }

        /// <summary>
        /// The null-conditional keeps a null fiscals list null, so Assert can tell a null list
        /// apart from an empty one.
        /// </summary>
        static string[] Pairs(SolrerexPosCfg cfg) => cfg.fiscals?.Select(f => f.SocketPort + "=" + f.FiscalMac).ToArray();

        [Fact]
        public void ValidateCfg_DropsEmptyAndRepeatedEntries_KeepsTwo()
        {
            var cfg = new SolrerexPosCfg
            {
                fiscals = new[] {
                    new SocketPort2Fiscal(32040, "A"), null, new SocketPort2Fiscal(0, "B"), new SocketPort2Fiscal(32041, ""),
                    new SocketPort2Fiscal(32041, "A"), new SocketPort2Fiscal(32040, "C"), new SocketPort2Fiscal(32042, "D"),
                    new SocketPort2Fiscal(32043, "E") }
            };
            cfg.validateCfg();
            // Only 32040=A and 32042=D are expected to remain. The null entry, the zero port, the
            // empty MAC, the second use of MAC A and the second use of port 32040 are all among
            // the dropped entries.
            Assert.Equal(new[] { "32040=A", "32042=D" }, Pairs(cfg));

            var empty = new SolrerexPosCfg { fiscals = new[] { new SocketPort2Fiscal(0, "A"), null } };
            empty.validateCfg();
            Assert.True(empty.isEmpty());
            // When no entry survives, fiscals is expected to become null rather than an empty
            // array.
            Assert.Null(empty.fiscals);
        }

        [Fact]
        public void UpdateCfg_NewMacGetsFreePort_OlderOfTwoReplaced_ComAdded()
        {
            var connect = new BusyPorts(32040);
            var cfg = new SolrerexPosCfg();

            Assert.False(cfg.updateCfg("", "", connect));
            Assert.True(cfg.isEmpty());

            Assert.True(cfg.updateCfg("M1", "COM1", connect));
            // The same MAC with the COM name in lower case is expected to change nothing, so COM
            // names match without regard to case.
            Assert.False(cfg.updateCfg("M1", "com1", connect));
            Assert.True(cfg.updateCfg("M2", "COM2", connect));
            // Port 32040 is busy, so M1 takes 32041 and M2 takes the next free port, 32042.
            Assert.Equal(new[] { "32041=M1", "32042=M2" }, Pairs(cfg));

            Assert.True(cfg.updateCfg("M3", "COM2", connect));
            // With two fiscals already present, M3 is expected to displace M1. It takes M1's port
            // 32041 and goes to the end of the list.
            Assert.Equal(new[] { "32042=M2", "32041=M3" }, Pairs(cfg));
            Assert.Equal(new[] { "COM1", "COM2" }, cfg.fiscalComPorts.names);
            // без MAC: записи ККТ остаются как были, добавляется только COM-порт
            Assert.True(cfg.updateCfg("", "COM5", connect));
            Assert.Equal(new[] { "32042=M2", "32041=M3" }, Pairs(cfg));
            Assert.Equal(new[] { "COM1", "COM2", "COM5" }, cfg.fiscalComPorts.names);

            // все порты заняты: берётся порт по умолчанию, если он не занят первым ККТ
            var allBusy = new BusyPorts(32040, 32041, 32042, 32043, 32044);
            Assert.Equal(32041, SolrerexPosCfg.FindFreeSocketPort(allBusy, 32040));
            Assert.Equal(32040, SolrerexPosCfg.FindFreeSocketPort(allBusy, 32041));
        }

        [Fact]
        public void CloneCompareAndJsonRoundTrip()
        {
            var cfg = new SolrerexPosCfg { minLogLevel = 3 };
            cfg.updateCfg("30-00-08-11-22-33", "COM3", new BusyPorts());
            cfg.updateCfg("30-00-08-44-55-66", "COM4", new BusyPorts(32040));
            cfg.httpClientCfg.postApiDownloadFW = "/api/fw";

            var copy = SolrerexPosCfg.Clone(cfg);
            Assert.Equal(0, SolrerexPosCfg.Compare(cfg, copy));
            copy.fiscals[1].SocketPort = 32045;
            copy.fiscalComPorts.names.Add("COM5");
            // The original keeps 32041 after the copy is edited, so Clone must copy the fiscal
            // entries and the COM list rather than share them.
            Assert.Equal(32041, cfg.fiscals[1].SocketPort);
            Assert.NotEqual(0, SolrerexPosCfg.Compare(cfg, copy));
            Assert.True(SolrerexPosCfg.Compare(cfg, null) > 0);
            copy = SolrerexPosCfg.Clone(cfg);
            copy.httpClientCfg.postApi = null;
            cfg.httpClientCfg.postApi = "";
            // A null postApi and an empty postApi are expected to compare as equal.
            Assert.Equal(0, SolrerexPosCfg.Compare(cfg, copy));

            string json = SolrerexFormCtrl.SerializeSolrerexPosCfg(cfg);
            Assert.Contains("\"postApiDownloadFW\":\"/api/fw\"", json);
            SolrerexPosCfg readCfg = SolrerexFormCtrl.ReadSolrerexPosCfg(new MemoryStream(Encoding.UTF8.GetBytes(json)));
            Assert.Equal(0, SolrerexPosCfg.Compare(cfg, readCfg));
            // The second MAC holds 32041 because 32040 was busy when it was added, and the JSON
            // round trip keeps both the order and the ports.
            Assert.Equal(new[] { "32040=30-00-08-11-22-33", "32041=30-00-08-44-55-66" }, Pairs(readCfg));
        }
    }
}
