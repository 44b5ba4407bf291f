namespace ValneTec.Forms
{
	partial class InputBoxPreview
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
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlValue = new System.Windows.Forms.Panel();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.pnlTitle.SuspendLayout();
			this.pnlBody.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.pnlValue.SuspendLayout();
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
			this.pnlBody.Controls.Add(this.lblPrompt);
			this.pnlBody.Controls.Add(this.pnlButtons);
			this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Padding = new System.Windows.Forms.Padding(8);
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoEllipsis = true;
			this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
			this.lblPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrompt.Name = "lblPrompt";
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Width = 84;
			// 
			// btnOK
			// 
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlValue
			// 
			this.pnlValue.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.pnlValue.Controls.Add(this.txtValue);
			this.pnlValue.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlValue.Height = 36;
			this.pnlValue.Name = "pnlValue";
			this.pnlValue.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
			// 
			// txtValue
			// 
			this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtValue.Name = "txtValue";
			this.txtValue.ReadOnly = true;
			this.txtValue.TabStop = false;
			// 
			// InputBoxPreview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.pnlValue);
			this.Controls.Add(this.pnlTitle);
			this.Name = "InputBoxPreview";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(300, 160);
			this.pnlTitle.ResumeLayout(false);
			this.pnlBody.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.pnlValue.ResumeLayout(false);
			this.pnlValue.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnlValue;
		private System.Windows.Forms.TextBox txtValue;
	}
}
