/*
 * Shows text in a read-only box inside a window that is created with a Connect and reused. SetText
 * replaces the whole text. Each close attempt first reports to the Connect through PreviewClosed,
 * then only hides the window unless ForceClose was called. Moves save the window position through
 * the Connect.
 */
using System;
using System.Windows.Forms;
using ValneTec;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmClipboardPreview : Form
    {
        private Connect connect = null;
        private bool bForceClose = false;

        public FrmClipboardPreview(Connect connect)
        {
            InitializeComponent();
            this.connect = connect;
        }

        public void SetText(string text)
        {
            txtPreview.Text = text;
        }

        public void ForceClose()
        {
            bForceClose = true;
            this.Close();
        }

        private void FrmClipboardPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before the cancel check, so the connection is notified on plain hides as well
            // as on forced closes.
            connect.PreviewClosed();

            if (!bForceClose)
            {
                // Cancelling and hiding keeps this instance alive for later SetText calls.
                e.Cancel = true;
                this.Hide();
            }
        }

        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClipboardPreview));
            resources.ApplyResources(this.txtPreview, "txtPreview");
            resources.ApplyResources(this, "$this");
        }

        private void FrmClipboardPreview_Move(object sender, EventArgs e)
        {
            this.connect?.SaveFormLocation(this);
        }
    }
}
