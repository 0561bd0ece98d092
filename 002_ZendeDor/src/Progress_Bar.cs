using System.Windows.Forms;

namespace ZendeDor
{
    /// <summary>
    /// The progress bar across the top of MainForm, hidden while idle. MODE.OPE shows an operation
    /// counted by its owner (Maximum steps, Step per PerformStep). MODE.CMD shows the wait for a
    /// command answer: Maximum is the wait in ms and the wait loops step the bar as the time
    /// passes, so Cmd_Visible tells them the bar is counting time. The bar repaints itself on every
    /// change, because those loops keep the UI thread busy.
    /// </summary>
    public class Progress_Bar
    {
        public enum MODE { OPE, CMD }

        public ProgressBar Bar { get; }

        /// <summary>
        /// True while the bar counts the wait for a command (MODE.CMD).
        /// </summary>
        public bool Cmd_Visible { get; private set; }

        public Progress_Bar(string name, int width)
        {
            Bar = new ProgressBar
            {
                Name = name,
                Location = new System.Drawing.Point(0, 0),
                Size = new System.Drawing.Size(width, 8),
                Style = ProgressBarStyle.Continuous,
                Visible = false
            };
            Bar.Invalidated += (s, e) => Bar.Update();
        }

        /// <summary>
        /// E.g. Start(MODE.CMD, 5000, 500) waits up to 5 s in ten steps of 500 ms.
        /// </summary>
        public void Start(MODE mode, int max, int step = 1)
        {
            Bar.Value = 0;
            Bar.Maximum = max;
            Bar.Step = step;
            Cmd_Visible = mode == MODE.CMD;
            Bar.Visible = true;
            Bar.BringToFront();
            Bar.Refresh();
        }

        public void Stop()
        {
            Cmd_Visible = false;
            Bar.Visible = false;
            Bar.Value = 0;
        }

        public void Resize(int width)
        {
            Bar.Width = width;
        }
    }
}
