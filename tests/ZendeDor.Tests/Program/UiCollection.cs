using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// Forms and the files they keep (settings, SolrerexPOS.cfg, ZendeDor.xml) are shared: the
    /// tests that use them run one after another.
    /// </summary>
    [CollectionDefinition("ui", DisableParallelization = true)]
    public class UiCollection : ICollectionFixture<DataFolder> { }

    /// <summary>
    /// The data folder as the run found it: after the last "ui" test, what the tests added goes and
    /// what they changed is put back.
    /// </summary>
    public sealed class DataFolder : IDisposable
    {
        readonly string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), selteVan.SolrerexPosCfg.SOLREREX_FOLDER_NAME);
        readonly bool existed;
        readonly DateTime time;
        readonly Dictionary<string, (byte[] Data, DateTime Time)> files = new Dictionary<string, (byte[], DateTime)>();
        readonly HashSet<string> dirs = new HashSet<string>();

        public DataFolder()
        {
            existed = Directory.Exists(dir);
            if (!existed) return;
            time = Directory.GetLastWriteTimeUtc(dir);
            dirs.UnionWith(Directory.GetDirectories(dir, "*", SearchOption.AllDirectories));
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                files[f] = (File.ReadAllBytes(f), File.GetLastWriteTimeUtc(f));
        }

        public void Dispose()
        {
            if (!existed) { if (Directory.Exists(dir)) Directory.Delete(dir, true); return; }
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => !files.ContainsKey(f)))
                File.Delete(f);
            foreach (string d in Directory.GetDirectories(dir, "*", SearchOption.AllDirectories).Where(d => !dirs.Contains(d)).OrderByDescending(d => d.Length))
                Directory.Delete(d, true);
            foreach (var f in files)
            {
                if (!File.Exists(f.Key) || !File.ReadAllBytes(f.Key).SequenceEqual(f.Value.Data))
                    File.WriteAllBytes(f.Key, f.Value.Data);
                File.SetLastWriteTimeUtc(f.Key, f.Value.Time);
            }
            Directory.SetLastWriteTimeUtc(dir, time);
        }
    }
}
