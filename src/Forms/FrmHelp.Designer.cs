namespace ValneTec.Forms
{
    partial class FrmHelp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblNewVersion = new System.Windows.Forms.Label();
            this.lnkDownload = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lnkLearnAbout = new System.Windows.Forms.LinkLabel();
            this.lnkLearnVBA = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "ValneTec";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(14, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Location = new System.Drawing.Point(14, 62);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Visible = false;
            // 
            // lnkDownload
            // 
            this.lnkDownload.AutoSize = true;
            this.lnkDownload.Location = new System.Drawing.Point(14, 80);
            this.lnkDownload.Name = "lnkDownload";
            this.lnkDownload.TabIndex = 1;
            this.lnkDownload.TabStop = true;
            this.lnkDownload.Text = ValneTec.Utils.Helper.Link_Download;
            this.lnkDownload.Visible = false;
            this.lnkDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkDownload_LinkClicked);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.Location = new System.Drawing.Point(14, 108);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.TabIndex = 2;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = ValneTec.Utils.Helper.Link_Website;
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkWebsite_LinkClicked);
            // 
            // lnkLearnAbout
            // 
            this.lnkLearnAbout.AutoSize = true;
            this.lnkLearnAbout.Location = new System.Drawing.Point(14, 130);
            this.lnkLearnAbout.Name = "lnkLearnAbout";
            this.lnkLearnAbout.TabIndex = 3;
            this.lnkLearnAbout.TabStop = true;
            this.lnkLearnAbout.Text = ValneTec.Properties.Resources.Learn_About_ValneTec;
            this.lnkLearnAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkLearnAbout_LinkClicked);
            // 
            // lnkLearnVBA
            // 
            this.lnkLearnVBA.AutoSize = true;
            this.lnkLearnVBA.Location = new System.Drawing.Point(14, 152);
            this.lnkLearnVBA.Name = "lnkLearnVBA";
            this.lnkLearnVBA.TabIndex = 4;
            this.lnkLearnVBA.TabStop = true;
            this.lnkLearnVBA.Text = ValneTec.Properties.Resources.Learn_VBA_for_Excel_Tutorial_f;
            this.lnkLearnVBA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkLearnVBA_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(277, 182);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // FrmHelp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(364, 217);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblNewVersion);
            this.Controls.Add(this.lnkDownload);
            this.Controls.Add(this.lnkWebsite);
            this.Controls.Add(this.lnkLearnAbout);
            this.Controls.Add(this.lnkLearnVBA);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ValneTec.Properties.Resources.About_;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblNewVersion;
        private System.Windows.Forms.LinkLabel lnkDownload;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.LinkLabel lnkLearnAbout;
        private System.Windows.Forms.LinkLabel lnkLearnVBA;
        private System.Windows.Forms.Button btnOK;
    }
}
