using System;
using System.Reflection;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// The About box: the add-in's version and, when the version service reports a newer one, that
    /// version with a link to the download page, plus links to the website and the help.
    /// </summary>
    public partial class FrmHelp : Form
    {
        private Connect connect = null;

        public FrmHelp(Connect connect)
        {
            InitializeComponent();
            this.connect = connect;
            // The same version that Connect.IsOldProductVersion compares with the service's.
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Set only when a newer version is available; until then nothing about an update is shown.
        /// </summary>
        public string NewVersion
        {
            set
            {
                lblNewVersion.Text = "New version " + value + " is available!";
                lblNewVersion.Visible = true;
                lnkDownload.Visible = true;
            }
        }

        private void LnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Website);
        }

        private void LnkLearnAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Help);
        }

        private void LnkLearnVBA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_LearnVBA);
        }

        private void LnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Download);
        }
    }
}
