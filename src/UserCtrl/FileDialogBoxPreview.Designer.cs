namespace ValneTec.UserCtrl
{
	partial class FileDialogBoxPreview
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDialogBoxPreview));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlFile = new System.Windows.Forms.Panel();
			this.lblCancel1 = new System.Windows.Forms.Label();
			this.lblOk1 = new System.Windows.Forms.Label();
			this.lblFilter = new System.Windows.Forms.Label();
			this.lblFile1 = new System.Windows.Forms.Label();
			this.pnlBrowser = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlFolder = new System.Windows.Forms.Panel();
			this.lblCancel2 = new System.Windows.Forms.Label();
			this.lblOk2 = new System.Windows.Forms.Label();
			this.lblFolder = new System.Windows.Forms.Label();
			this.pnlSave = new System.Windows.Forms.Panel();
			this.lblCancel3 = new System.Windows.Forms.Label();
			this.lblOk3 = new System.Windows.Forms.Label();
			this.lblFile2 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlFile.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.pnlFolder.SuspendLayout();
			this.pnlSave.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.pnlFile, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.pnlBrowser, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.pnlTitle, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlFolder, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.pnlSave, 0, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// pnlFile
			// 
			resources.ApplyResources(this.pnlFile, "pnlFile");
			this.pnlFile.BackgroundImage = global::ValneTec.Properties.Resources.fdb_file;
			this.pnlFile.Controls.Add(this.lblCancel1);
			this.pnlFile.Controls.Add(this.lblOk1);
			this.pnlFile.Controls.Add(this.lblFilter);
			this.pnlFile.Controls.Add(this.lblFile1);
			this.pnlFile.Name = "pnlFile";
			// 
			// lblCancel1
			// 
			this.lblCancel1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCancel1, "lblCancel1");
			this.lblCancel1.Name = "lblCancel1";
			// 
			// lblOk1
			// 
			this.lblOk1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblOk1, "lblOk1");
			this.lblOk1.Name = "lblOk1";
			// 
			// lblFilter
			// 
			this.lblFilter.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFilter, "lblFilter");
			this.lblFilter.Name = "lblFilter";
			// 
			// lblFile1
			// 
			this.lblFile1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFile1, "lblFile1");
			this.lblFile1.Name = "lblFile1";
			// 
			// pnlBrowser
			// 
			resources.ApplyResources(this.pnlBrowser, "pnlBrowser");
			this.pnlBrowser.BackgroundImage = global::ValneTec.Properties.Resources.fdb_browser;
			this.pnlBrowser.Name = "pnlBrowser";
			// 
			// pnlTitle
			// 
			resources.ApplyResources(this.pnlTitle, "pnlTitle");
			this.pnlTitle.BackgroundImage = global::ValneTec.Properties.Resources.fdb_title;
			this.pnlTitle.Controls.Add(this.picIcon);
			this.pnlTitle.Controls.Add(this.lblPath);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Name = "pnlTitle";
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.White;
			this.picIcon.BackgroundImage = global::ValneTec.Properties.Resources.excel;
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			// 
			// lblPath
			// 
			this.lblPath.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblPath, "lblPath");
			this.lblPath.Name = "lblPath";
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// pnlFolder
			// 
			resources.ApplyResources(this.pnlFolder, "pnlFolder");
			this.pnlFolder.BackgroundImage = global::ValneTec.Properties.Resources.fdb_folder;
			this.pnlFolder.Controls.Add(this.lblCancel2);
			this.pnlFolder.Controls.Add(this.lblOk2);
			this.pnlFolder.Controls.Add(this.lblFolder);
			this.pnlFolder.Name = "pnlFolder";
			// 
			// lblCancel2
			// 
			this.lblCancel2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCancel2, "lblCancel2");
			this.lblCancel2.Name = "lblCancel2";
			// 
			// lblOk2
			// 
			this.lblOk2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblOk2, "lblOk2");
			this.lblOk2.Name = "lblOk2";
			// 
			// lblFolder
			// 
			this.lblFolder.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFolder, "lblFolder");
			this.lblFolder.Name = "lblFolder";
			// 
			// pnlSave
			// 
			resources.ApplyResources(this.pnlSave, "pnlSave");
			this.pnlSave.BackgroundImage = global::ValneTec.Properties.Resources.fdb_save;
			this.pnlSave.Controls.Add(this.lblCancel3);
			this.pnlSave.Controls.Add(this.lblOk3);
			this.pnlSave.Controls.Add(this.lblFile2);
			this.pnlSave.Name = "pnlSave";
			// 
			// lblCancel3
			// 
			this.lblCancel3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCancel3, "lblCancel3");
			this.lblCancel3.Name = "lblCancel3";
			// 
			// lblOk3
			// 
			this.lblOk3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblOk3, "lblOk3");
			this.lblOk3.Name = "lblOk3";
			// 
			// lblFile2
			// 
			this.lblFile2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFile2, "lblFile2");
			this.lblFile2.Name = "lblFile2";
			// 
			// FileDialogBoxPreview
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FileDialogBoxPreview";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlFile.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.pnlFolder.ResumeLayout(false);
			this.pnlSave.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Panel pnlBrowser;
		private System.Windows.Forms.Panel pnlFile;
		private System.Windows.Forms.Panel pnlFolder;
		private System.Windows.Forms.Panel pnlSave;
		private System.Windows.Forms.Label lblCancel1;
		private System.Windows.Forms.Label lblOk1;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblFile1;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblCancel2;
		private System.Windows.Forms.Label lblOk2;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Label lblCancel3;
		private System.Windows.Forms.Label lblOk3;
		private System.Windows.Forms.Label lblFile2;
		private System.Windows.Forms.PictureBox picIcon;
	}
}
