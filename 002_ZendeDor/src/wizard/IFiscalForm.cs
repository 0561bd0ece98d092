namespace ZendeDor.wizard
{
    /// <summary>
    /// The wizard form as its controller sees it.
    /// </summary>
    public interface IFiscalForm
    {
        void setWaitCursor(bool on);
    }
}
