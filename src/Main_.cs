using System;
using System.Windows.Forms;

namespace Master9_updater
{
    /// <summary>
    /// Uses ShowDialog in place of Application.Run, so the form runs its own modal message loop.
    /// </summary>
    internal sealed class Main_
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static int Main()
        {
            new FormMain().ShowDialog();
            // The exit code is always 0, whatever the update result.
            return 0;
        }
    }
}
