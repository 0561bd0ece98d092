using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZendeDor.Tests
{
    public static partial class Ui
    {
        /// <summary>
        /// Brings the button's page to the front and clicks it as the user does.
        /// </summary>
        public static void Press(Form form, string button)
        {
            var b = Get<Button>(form, button);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }
    }
}
