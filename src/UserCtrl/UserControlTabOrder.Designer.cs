namespace ValneTec.UserCtrl
{
    partial class UserControlTabOrder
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlTabOrder));
            this.tbMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.chkMarkWrong = new System.Windows.Forms.CheckBox();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAuto = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.pnlListView = new System.Windows.Forms.Panel();
            this.lvCtrl = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbMain.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.tsTools.SuspendLayout();
            this.pnlListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbMain
            // 
            this.tbMain.ColumnCount = 1;
            this.tbMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbMain.Controls.Add(this.pnlTools, 0, 0);
            this.tbMain.Controls.Add(this.pnlListView, 0, 1);
            this.tbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.RowCount = 2;
            this.tbMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbMain.Size = new System.Drawing.Size(228, 489);
            this.tbMain.TabIndex = 0;
            // 
            // pnlTools
            // 
            this.pnlTools.AutoSize = true;
            this.pnlTools.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTools.Controls.Add(this.chkMarkWrong);
            this.pnlTools.Controls.Add(this.tsTools);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTools.Location = new System.Drawing.Point(3, 3);
            this.pnlTools.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(222, 48);
            this.pnlTools.TabIndex = 0;
            // 
            // chkMarkWrong
            // 
            this.chkMarkWrong.AutoSize = true;
            this.chkMarkWrong.Location = new System.Drawing.Point(9, 28);
            this.chkMarkWrong.Name = "chkMarkWrong";
            this.chkMarkWrong.Size = new System.Drawing.Size(192, 17);
            this.chkMarkWrong.TabIndex = 1;
            this.chkMarkWrong.Text = "Mark controls with wrong TabIndex";
            this.chkMarkWrong.UseVisualStyleBackColor = true;
            this.chkMarkWrong.CheckStateChanged += new System.EventHandler(this.ChkMarkWrong_CheckStateChanged);
            // 
            // tsTools
            // 
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            this.toolStripSeparator1,
            this.tsbUp,
            this.tsbDown,
            this.toolStripSeparator2,
            this.tsbAuto,
            this.tsbHelp});
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(222, 25);
            this.tsTools.TabIndex = 0;
            this.tsTools.Text = "toolStrip1";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::ValneTec.Properties.Resources.refresh;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.Text = "toolStripButton1";
            this.tsbRefresh.ToolTipText = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.TsbRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUp
            // 
            this.tsbUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUp.Enabled = false;
            this.tsbUp.Image = global::ValneTec.Properties.Resources.arrow_up;
            this.tsbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Size = new System.Drawing.Size(23, 22);
            this.tsbUp.Text = "toolStripButton2";
            this.tsbUp.ToolTipText = "Up";
            this.tsbUp.Click += new System.EventHandler(this.TsbUp_Click);
            // 
            // tsbDown
            // 
            this.tsbDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDown.Enabled = false;
            this.tsbDown.Image = global::ValneTec.Properties.Resources.arrow_down;
            this.tsbDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Size = new System.Drawing.Size(23, 22);
            this.tsbDown.Text = "toolStripButton3";
            this.tsbDown.ToolTipText = "Down";
            this.tsbDown.Click += new System.EventHandler(this.TsbDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAuto
            // 
            this.tsbAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbAuto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAuto.Name = "tsbAuto";
            this.tsbAuto.Size = new System.Drawing.Size(67, 22);
            this.tsbAuto.Text = "Automatic";
            this.tsbAuto.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbAuto.Click += new System.EventHandler(this.TsbAuto_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.TsbHelp_Click);
            // 
            // pnlListView
            // 
            this.pnlListView.Controls.Add(this.lvCtrl);
            this.pnlListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListView.Location = new System.Drawing.Point(3, 51);
            this.pnlListView.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(222, 435);
            this.pnlListView.TabIndex = 1;
            // 
            // lvCtrl
            // 
            this.lvCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCtrl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCtrl.FullRowSelect = true;
            this.lvCtrl.HideSelection = false;
            this.lvCtrl.Location = new System.Drawing.Point(0, 0);
            this.lvCtrl.MultiSelect = false;
            this.lvCtrl.Name = "lvCtrl";
            this.lvCtrl.Size = new System.Drawing.Size(222, 435);
            this.lvCtrl.SmallImageList = this.imageList1;
            this.lvCtrl.TabIndex = 0;
            this.lvCtrl.UseCompatibleStateImageBehavior = false;
            this.lvCtrl.View = System.Windows.Forms.View.Details;
            this.lvCtrl.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LvCtrl_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Control";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Caption";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "TabIndex";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "none.png");
            this.imageList1.Images.SetKeyName(1, "exclamation.png");
            // 
            // UserControlTabOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlTabOrder";
            this.Size = new System.Drawing.Size(228, 489);
            this.Load += new System.EventHandler(this.UserControlTabOrder_Load);
            this.tbMain.ResumeLayout(false);
            this.tbMain.PerformLayout();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.pnlListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbMain;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.Panel pnlListView;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.CheckBox chkMarkWrong;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private System.Windows.Forms.ToolStripButton tsbDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAuto;
        private System.Windows.Forms.ListView lvCtrl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
