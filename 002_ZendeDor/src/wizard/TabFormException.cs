using System;
using System.Windows.Forms;

namespace ZendeDor.wizard
{
    /// <summary>
    /// A wrong field of the wizard: its page and its control, for the wizard to show it.
    /// </summary>
    public class TabFormException : Exception
    {
        public readonly int tabInx;
        public readonly Control focusCtrl;

        public TabFormException(int tabInx_, Control focusCtrl_, string message_) : base(message_)
        {
            tabInx = tabInx_;
            focusCtrl = focusCtrl_;
        }
    }
}
