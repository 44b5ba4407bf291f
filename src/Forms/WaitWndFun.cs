using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    /// <summary>
    /// A "Please wait" window for long work on the UI thread. Show opens it (centred on the owner
    /// when one is given) and paints it at once, so it shows while the UI thread is busy; Close
    /// closes it. After Close the same instance can be shown again, and Close without Show does
    /// nothing. It lives on the UI thread: a window on a second thread shares the display
    /// connection with the UI thread's windows, and Mono's X11 driver can then hang (a tree view
    /// that scrolls waits for an event the other thread has taken).
    /// </summary>
    public class WaitWndFun
    {
        private Form waitForm = null;

        public void Show()
        {
            Show(null);
        }

        public void Show(Form owner)
        {
            if (waitForm != null) return;
            waitForm = CreateForm(owner != null && owner.Visible ? owner.Bounds : (Rectangle?)null);
            waitForm.Show(owner);
            waitForm.Update();
        }

        public void Close()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm = null;
        }

        private static Form CreateForm(Rectangle? ownerBounds)
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.Text = "ValneTec";
            form.ClientSize = new Size(260, 70);

            Label label = new Label();
            label.Text = "Please wait...";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.SetBounds(10, 8, 240, 24);
            form.Controls.Add(label);

            ProgressBar progress = new ProgressBar();
            progress.Style = ProgressBarStyle.Marquee;
            progress.SetBounds(10, 38, 240, 20);
            form.Controls.Add(progress);

            if (ownerBounds.HasValue)
            {
                Rectangle r = ownerBounds.Value;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(r.Left + (r.Width - form.Width) / 2, r.Top + (r.Height - form.Height) / 2);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            return form;
        }
    }
}
