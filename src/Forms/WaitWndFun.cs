using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    /// <summary>
    /// A "Please wait" window for long work on the UI thread. It runs on a thread of its own, so
    /// it keeps drawing while the UI thread is busy. Show opens it (centred on the owner when one
    /// is given) and Close closes it; after Close the same instance can be shown again, and Close
    /// without Show does nothing.
    /// </summary>
    public class WaitWndFun
    {
        private readonly object sync = new object();
        private Form waitForm = null;
        private Thread thread = null;
        private bool bClosing = false;

        public void Show()
        {
            Show(null);
        }

        public void Show(Form owner)
        {
            lock (sync)
            {
                if (thread != null) return;
                bClosing = false;
                // The owner belongs to the UI thread, so only its position is taken along.
                Rectangle? ownerBounds = null;
                if (owner != null && owner.Visible) ownerBounds = owner.Bounds;
                thread = new Thread(() => Run(ownerBounds));
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        }

        public void Close()
        {
            lock (sync)
            {
                bClosing = true;
                if (waitForm != null)
                {
                    Form form = waitForm;
                    form.BeginInvoke((MethodInvoker)delegate { form.Close(); });
                }
                waitForm = null;
                thread = null;
            }
        }

        private void Run(Rectangle? ownerBounds)
        {
            Form form = CreateForm(ownerBounds);
            // The handle is made before the form is handed over, so Close can always post to it.
            IntPtr handle = form.Handle;
            lock (sync)
            {
                // Close came before the window was ready.
                if (bClosing || thread != Thread.CurrentThread)
                {
                    form.Dispose();
                    return;
                }
                waitForm = form;
            }
            Application.Run(form);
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
