using System;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    /// <summary>
    /// Queues work to the host's UI thread. Init, called on that thread at start-up, creates a
    /// hidden control whose handle carries the queued calls. While s_bCancelExecuting is true,
    /// queued work is skipped instead of run.
    /// </summary>
    public static class UIThreadExecutor
    {
        public static bool s_bCancelExecuting = false;

        private static Control s_control = null;

        public static void Init()
        {
            if (s_control != null) return;
            s_control = new Control();
            // Reading Handle creates the window on this thread, which BeginInvoke needs.
            IntPtr handle = s_control.Handle;
        }

        /// <summary>
        /// Before Init there is no UI thread to queue to, so the action runs at once.
        /// </summary>
        public static void Execute(Action action)
        {
            if (s_bCancelExecuting) return;
            if (s_control == null)
            {
                action();
                return;
            }
            s_control.BeginInvoke((MethodInvoker)delegate
            {
                if (s_bCancelExecuting) return;
                action();
            });
        }
    }
}
