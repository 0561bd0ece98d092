using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// Forms and the files they keep (settings, SolrerexPOS.cfg, ZendeDor.xml) are shared: the
    /// tests that use them run one after another.
    /// </summary>
    [CollectionDefinition("ui", DisableParallelization = true)]
    public class UiCollection { }
}
