namespace ValneTec.Forms {
    partial class FrmSortCode {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成したコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSortCode));
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvCodeElement = new ValneTec.UserCtrl.ListViewEx();
            this.col_Name = new System.Windows.Forms.ColumnHeader();
            this.col_Kind = new System.Windows.Forms.ColumnHeader();
            this.col_Access = new System.Windows.Forms.ColumnHeader();
            this.col_Declaration = new System.Windows.Forms.ColumnHeader();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lvCodeElement
            // 
            this.lvCodeElement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Name,
            this.col_Kind,
            this.col_Access,
            this.col_Declaration});
            this.lvCodeElement.FullRowSelect = true;
            this.lvCodeElement.HideSelection = false;
            this.lvCodeElement.LineAfter = -1;
            this.lvCodeElement.LineBefore = -1;
            resources.ApplyResources(this.lvCodeElement, "lvCodeElement");
            this.lvCodeElement.Name = "lvCodeElement";
            this.lvCodeElement.UseCompatibleStateImageBehavior = false;
            this.lvCodeElement.View = System.Windows.Forms.View.Details;
            this.lvCodeElement.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LvCodeElement_ColumnClick);
            this.lvCodeElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvCodeElement_MouseDown);
            this.lvCodeElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LvCodeElement_MouseMove);
            this.lvCodeElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LvCodeElement_MouseUp);
            // 
            // col_Name
            // 
            resources.ApplyResources(this.col_Name, "col_Name");
            // 
            // col_Kind
            // 
            resources.ApplyResources(this.col_Kind, "col_Kind");
            // 
            // col_Access
            // 
            resources.ApplyResources(this.col_Access, "col_Access");
            // 
            // col_Declaration
            // 
            resources.ApplyResources(this.col_Declaration, "col_Declaration");
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackgroundImage = global::ValneTec.Properties.Resources.movedown;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.BtnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackgroundImage = global::ValneTec.Properties.Resources.moveup;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // FrmSortCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.lvCodeElement);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSortCode";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmSortCode_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private System.Windows.Forms.Label lblDescription;
        private UserCtrl.ListViewEx lvCodeElement;
        private System.Windows.Forms.ColumnHeader col_Name;
        private System.Windows.Forms.ColumnHeader col_Kind;
        private System.Windows.Forms.ColumnHeader col_Access;
        private System.Windows.Forms.ColumnHeader col_Declaration;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion
    }
}
