namespace ZendeDor.wizard
{
    /// <summary>
    /// The wizard form as its controller sees it.
    /// </summary>
    public interface IFiscalFrom
    {
        void setWaitCursor(bool on);
    }
}
