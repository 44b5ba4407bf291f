namespace ValneTec.Forms
{
    partial class FrmFindAll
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFindAll));
            this.lblWhat = new System.Windows.Forms.Label();
            this.optProcedure = new System.Windows.Forms.RadioButton();
            this.optModule = new System.Windows.Forms.RadioButton();
            this.optProject = new System.Windows.Forms.RadioButton();
            this.chkWholeWordOnly = new System.Windows.Forms.CheckBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.btnFindAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbxWhat = new System.Windows.Forms.ComboBox();
            this.optEntireProjects = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblWhat
            // 
            resources.ApplyResources(this.lblWhat, "lblWhat");
            this.lblWhat.Name = "lblWhat";
            // 
            // optProcedure
            // 
            resources.ApplyResources(this.optProcedure, "optProcedure");
            this.optProcedure.Name = "optProcedure";
            this.optProcedure.TabStop = true;
            this.optProcedure.UseVisualStyleBackColor = true;
            // 
            // optModule
            // 
            resources.ApplyResources(this.optModule, "optModule");
            this.optModule.Checked = true;
            this.optModule.Name = "optModule";
            this.optModule.TabStop = true;
            this.optModule.UseVisualStyleBackColor = true;
            // 
            // optProject
            // 
            resources.ApplyResources(this.optProject, "optProject");
            this.optProject.Name = "optProject";
            this.optProject.TabStop = true;
            this.optProject.UseVisualStyleBackColor = true;
            // 
            // chkWholeWordOnly
            // 
            resources.ApplyResources(this.chkWholeWordOnly, "chkWholeWordOnly");
            this.chkWholeWordOnly.Name = "chkWholeWordOnly";
            this.chkWholeWordOnly.UseVisualStyleBackColor = true;
            // 
            // chkMatchCase
            // 
            resources.ApplyResources(this.chkMatchCase, "chkMatchCase");
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // btnFindAll
            // 
            resources.ApplyResources(this.btnFindAll, "btnFindAll");
            this.btnFindAll.Name = "btnFindAll";
            this.btnFindAll.UseVisualStyleBackColor = true;
            this.btnFindAll.Click += new System.EventHandler(this.BtnFindAll_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cbxWhat
            // 
            this.cbxWhat.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWhat, "cbxWhat");
            this.cbxWhat.Name = "cbxWhat";
            // 
            // optEntireProjects
            // 
            resources.ApplyResources(this.optEntireProjects, "optEntireProjects");
            this.optEntireProjects.Name = "optEntireProjects";
            this.optEntireProjects.TabStop = true;
            this.optEntireProjects.UseVisualStyleBackColor = true;
            // 
            // FrmFindAll
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optEntireProjects);
            this.Controls.Add(this.cbxWhat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFindAll);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.chkWholeWordOnly);
            this.Controls.Add(this.optProject);
            this.Controls.Add(this.optModule);
            this.Controls.Add(this.optProcedure);
            this.Controls.Add(this.lblWhat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindAll";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFindAll_FormClosing);
            this.Move += new System.EventHandler(this.FrmFindAll_Move);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWhat;
        private System.Windows.Forms.RadioButton optProcedure;
        private System.Windows.Forms.RadioButton optModule;
        private System.Windows.Forms.RadioButton optProject;
        private System.Windows.Forms.CheckBox chkWholeWordOnly;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.Button btnFindAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbxWhat;
        private System.Windows.Forms.RadioButton optEntireProjects;
    }
}
