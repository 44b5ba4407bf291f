namespace ValneTec.Forms
{
	partial class MsgBoxPreview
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
			this.lblPrompt = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btn3 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn1 = new System.Windows.Forms.Button();
			this.pnlTitle.SuspendLayout();
			this.pnlBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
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
			this.pnlBody.BackColor = System.Drawing.Color.White;
			this.pnlBody.Controls.Add(this.lblPrompt);
			this.pnlBody.Controls.Add(this.picIcon);
			this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Padding = new System.Windows.Forms.Padding(16);
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoEllipsis = true;
			this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
			this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Padding = new System.Windows.Forms.Padding(8, 8, 0, 0);
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.Transparent;
			this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picIcon.Dock = System.Windows.Forms.DockStyle.Left;
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(32, 32);
			this.picIcon.TabStop = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.pnlButtons.Controls.Add(this.btn3);
			this.pnlButtons.Controls.Add(this.btn2);
			this.pnlButtons.Controls.Add(this.btn1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Height = 42;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Padding = new System.Windows.Forms.Padding(4, 8, 4, 0);
			// 
			// btn3
			// 
			this.btn3.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(75, 24);
			this.btn3.TabStop = false;
			this.btn3.UseVisualStyleBackColor = false;
			// 
			// btn2
			// 
			this.btn2.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(75, 24);
			this.btn2.TabStop = false;
			this.btn2.UseVisualStyleBackColor = false;
			// 
			// btn1
			// 
			this.btn1.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(75, 24);
			this.btn1.TabStop = false;
			this.btn1.UseVisualStyleBackColor = false;
			// 
			// MsgBoxPreview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlTitle);
			this.Name = "MsgBoxPreview";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(300, 160);
			this.pnlTitle.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn3;
	}
}
