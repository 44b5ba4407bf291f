using System;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    /// <summary>
    /// Raises ClipboardChanged on the UI thread each time the text on the clipboard changes. The
    /// clipboard is read by a Windows Forms timer, so this works wherever Clipboard.GetText does
    /// and needs no clipboard-change message from the system.
    /// </summary>
    public class ClipboardManager : IDisposable
    {
        public event EventHandler ClipboardChanged;

        private Timer timer = null;
        private string strLastText = "";

        /// <summary>
        /// The text on the clipboard when the manager starts is taken as already seen, so only
        /// later copies raise the event.
        /// </summary>
        public ClipboardManager()
        {
            strLastText = GetClipboardText();

            timer = new Timer();
            timer.Interval = 500;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();
        }

        private string GetClipboardText()
        {
            try
            {
                if (Clipboard.ContainsText())
                    return Clipboard.GetText();
            }
            catch { }
            return "";
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            string strText = GetClipboardText();
            if (strText == strLastText)
                return;

            // An emptied clipboard is remembered too, so copying the earlier text again counts
            // as a change.
            strLastText = strText;
            if (strText == "")
                return;
            ClipboardChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= new EventHandler(Timer_Tick);
                timer.Dispose();
                timer = null;
            }
        }
    }
}
