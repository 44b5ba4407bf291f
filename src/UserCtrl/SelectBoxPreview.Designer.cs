namespace ValneTec.UserCtrl
{
	partial class SelectBoxPreview
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.lstItem = new System.Windows.Forms.ListBox();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlTitle.SuspendLayout();
			this.pnlBody.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.White;
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Height = 30;
			this.pnlTitle.Name = "pnlTitle";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoEllipsis = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlBody
			// 
			this.pnlBody.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.pnlBody.Controls.Add(this.lstItem);
			this.pnlBody.Controls.Add(this.lblPrompt);
			this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
			// 
			// lstItem
			// 
			this.lstItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstItem.IntegralHeight = false;
			this.lstItem.Name = "lstItem";
			this.lstItem.TabStop = false;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoEllipsis = true;
			this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
			this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPrompt.Height = 30;
			this.lblPrompt.Name = "lblPrompt";
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Height = 38;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new System.Windows.Forms.Padding(4, 6, 4, 0);
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// SelectBoxPreview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlTitle);
			this.Name = "SelectBoxPreview";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(260, 220);
			this.pnlTitle.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.ListBox lstItem;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
