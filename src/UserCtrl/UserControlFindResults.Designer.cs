namespace ValneTec.UserCtrl
{
    partial class UserControlFindResults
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlFindResults));
            this.lvResults = new System.Windows.Forms.ListView();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colModule = new System.Windows.Forms.ColumnHeader();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.colCol = new System.Windows.Forms.ColumnHeader();
            this.colProject = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlReplace = new System.Windows.Forms.Panel();
            this.btnRescan = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.lblReplace = new System.Windows.Forms.Label();
            this.pnlListView = new System.Windows.Forms.Panel();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblResultInfo = new System.Windows.Forms.Label();
            this.btnUncheck = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlReplace.SuspendLayout();
            this.pnlListView.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.CheckBoxes = true;
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCode,
            this.colModule,
            this.colLine,
            this.colCol,
            this.colProject});
            resources.ApplyResources(this.lvResults, "lvResults");
            this.lvResults.FullRowSelect = true;
            this.lvResults.HideSelection = false;
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LvResults_ItemChecked);
            this.lvResults.SelectedIndexChanged += new System.EventHandler(this.LvResults_SelectedIndexChanged);
            this.lvResults.MouseLeave += new System.EventHandler(this.LvResults_MouseLeave);
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            // 
            // colModule
            // 
            resources.ApplyResources(this.colModule, "colModule");
            // 
            // colLine
            // 
            resources.ApplyResources(this.colLine, "colLine");
            // 
            // colCol
            // 
            resources.ApplyResources(this.colCol, "colCol");
            // 
            // colProject
            // 
            resources.ApplyResources(this.colProject, "colProject");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlReplace, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlListView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlSelect, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlReplace
            // 
            this.pnlReplace.Controls.Add(this.btnRescan);
            this.pnlReplace.Controls.Add(this.btnReplace);
            this.pnlReplace.Controls.Add(this.txtReplace);
            this.pnlReplace.Controls.Add(this.lblReplace);
            resources.ApplyResources(this.pnlReplace, "pnlReplace");
            this.pnlReplace.Name = "pnlReplace";
            // 
            // btnRescan
            // 
            resources.ApplyResources(this.btnRescan, "btnRescan");
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.UseVisualStyleBackColor = true;
            this.btnRescan.Click += new System.EventHandler(this.BtnRescan_Click);
            // 
            // btnReplace
            // 
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.BtnReplace_Click);
            // 
            // txtReplace
            // 
            resources.ApplyResources(this.txtReplace, "txtReplace");
            this.txtReplace.Name = "txtReplace";
            // 
            // lblReplace
            // 
            resources.ApplyResources(this.lblReplace, "lblReplace");
            this.lblReplace.Name = "lblReplace";
            // 
            // pnlListView
            // 
            this.pnlListView.Controls.Add(this.lvResults);
            resources.ApplyResources(this.pnlListView, "pnlListView");
            this.pnlListView.Name = "pnlListView";
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.lblResultInfo);
            this.pnlSelect.Controls.Add(this.btnUncheck);
            this.pnlSelect.Controls.Add(this.btnCheck);
            resources.ApplyResources(this.pnlSelect, "pnlSelect");
            this.pnlSelect.Name = "pnlSelect";
            // 
            // lblResultInfo
            // 
            resources.ApplyResources(this.lblResultInfo, "lblResultInfo");
            this.lblResultInfo.Name = "lblResultInfo";
            // 
            // btnUncheck
            // 
            resources.ApplyResources(this.btnUncheck, "btnUncheck");
            this.btnUncheck.Name = "btnUncheck";
            this.btnUncheck.UseVisualStyleBackColor = true;
            this.btnUncheck.Click += new System.EventHandler(this.BtnUncheck_Click);
            // 
            // btnCheck
            // 
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.BtnCheck_Click);
            // 
            // UserControlFindResults
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UserControlFindResults";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlReplace.ResumeLayout(false);
            this.pnlReplace.PerformLayout();
            this.pnlListView.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colModule;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.ColumnHeader colCol;
        private System.Windows.Forms.ColumnHeader colProject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlReplace;
        private System.Windows.Forms.Panel pnlListView;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.Button btnUncheck;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnRescan;
        private System.Windows.Forms.Label lblResultInfo;
    }
}
