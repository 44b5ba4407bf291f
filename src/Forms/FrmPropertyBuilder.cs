/*
 * Builds VBA property code and inserts it into the active class module. The code it writes is a
 * private backing variable plus Get, Let and Set property procedures for the name, data type and
 * scope chosen on the form. Init must run before Insert is used: it stores the Connect that Insert
 * relies on and sets the defaults (first data type, Public scope, Get and Let). The event handlers
 * keep the choices consistent. Insert is enabled only for a usable name, the data type decides
 * between Let and Set, and Let and Set exclude each other. Closing only hides the form, unless
 * ForceClose is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public class FrmPropertyBuilder : Form
    {
        private GroupBox groupBox1;
        private CheckBox chkScopeFriend;
        private CheckBox chkScopePrivate;
        private CheckBox chkScopePublic;
        private Label label1;
        private TextBox txtPropertyName;
        private Label label2;
        private ComboBox cbxDataType;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox chkCreateSet;
        private CheckBox chkCreateLet;
        private CheckBox chkCreateGet;
        private Button btnClose;
        private Button btnInsert;
        /// <summary>
        /// Assigned only by Init and dereferenced by BtnInsert_Click, so clicking Insert before
        /// Init would fail.
        /// </summary>
        private Connect connect = null;
        /// <summary>
        /// Lets FrmPropertyBuilder_FormClosing tell a real close requested through ForceClose from
        /// an ordinary close, which it turns into a hide.
        /// </summary>
        private bool bForceClose = false;
        private IContainer components = null;
        public FrmPropertyBuilder()
        {
            InitializeComponent();
        }

        public void Init(Connect connect)
        {
            ReApplyResources();
            this.connect = connect;
            // Setting the index raises CbxDataType_SelectedIndexChanged, which sets the Let/Set
            // boxes from the first type. The two lines below then check Get and Let explicitly.
            cbxDataType.SelectedIndex = 0;
            chkScopePublic.Checked = true;
            chkCreateGet.Checked = true;
            chkCreateLet.Checked = true;
        }
        public void ReApplyResources()
        {
            // Re-applies each control's and the form's resource values and loads the 24 data-type
            // strings into the combo box, using the same keys as InitializeComponent.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPropertyBuilder));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.chkScopeFriend, "chkScopeFriend");
            resources.ApplyResources(this.chkScopePrivate, "chkScopePrivate");
            resources.ApplyResources(this.chkScopePublic, "chkScopePublic");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.txtPropertyName, "txtPropertyName");
            resources.ApplyResources(this.label2, "label2");
            this.cbxDataType.Items.AddRange(new object[] {
            resources.GetString("cbxDataType.Items"),
            resources.GetString("cbxDataType.Items1"),
            resources.GetString("cbxDataType.Items2"),
            resources.GetString("cbxDataType.Items3"),
            resources.GetString("cbxDataType.Items4"),
            resources.GetString("cbxDataType.Items5"),
            resources.GetString("cbxDataType.Items6"),
            resources.GetString("cbxDataType.Items7"),
            resources.GetString("cbxDataType.Items8"),
            resources.GetString("cbxDataType.Items9"),
            resources.GetString("cbxDataType.Items10"),
            resources.GetString("cbxDataType.Items11"),
            resources.GetString("cbxDataType.Items12"),
            resources.GetString("cbxDataType.Items13"),
            resources.GetString("cbxDataType.Items14"),
            resources.GetString("cbxDataType.Items15"),
            resources.GetString("cbxDataType.Items16"),
            resources.GetString("cbxDataType.Items17"),
            resources.GetString("cbxDataType.Items18"),
            resources.GetString("cbxDataType.Items19"),
            resources.GetString("cbxDataType.Items20"),
            resources.GetString("cbxDataType.Items21"),
            resources.GetString("cbxDataType.Items22"),
            resources.GetString("cbxDataType.Items23")});
            resources.ApplyResources(this.cbxDataType, "cbxDataType");
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.groupBox3, "groupBox3");
            resources.ApplyResources(this.chkCreateSet, "chkCreateSet");
            resources.ApplyResources(this.chkCreateLet, "chkCreateLet");
            resources.ApplyResources(this.chkCreateGet, "chkCreateGet");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.btnInsert, "btnInsert");
            resources.ApplyResources(this, "$this");
        }
        private void TxtPropertyName_TextChanged(object sender, EventArgs e)
        {
            // Spaces anywhere in the name are removed, not just at the ends, matching how
            // BtnInsert_Click builds the name. For example " my Value" becomes "myValue", which
            // enables Insert, while "1 abc" becomes "1abc", which starts with a digit and disables
            // it.
            string s = txtPropertyName.Text.Trim().Replace(" ", "");
            if (s != "")
            {
                if (!StringUtils.IsNumeric(s.Substring(0, 1)))
                {
                    btnInsert.Enabled = true;
                    return;
                }
            }
            // Reached for an empty or all-space name or a leading digit.
            btnInsert.Enabled = false;
        }

        private void CbxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = cbxDataType.Text.Trim();
            // GetAssignType's result picks the mode. "NA" lets the user choose, "Set" allows only
            // Set, and any other value allows only Let.
            string sScope = StringUtils.GetAssignType(s);
            bool b = (sScope == "Set");

            if (sScope == "NA")
            {
                chkCreateLet.Enabled = true;
                chkCreateSet.Enabled = true;
                // For an "NA" type both boxes are enabled, with Let preselected as the default.
                chkCreateLet.Checked = true;
                chkCreateSet.Checked = false;
            }
            else
            {
                // Enabled and Checked move together, so the allowed box is also the checked one. A
                // "Set" type gives Set on and Let off; anything else gives the reverse.
                chkCreateLet.Enabled = !b;
                chkCreateLet.Checked = !b;
                chkCreateSet.Enabled = b;
                chkCreateSet.Checked = b;
            }
        }

        /// <summary>
        /// Runs as text is typed and only toggles Enabled, leaving the check marks as they were,
        /// unlike the selection handler.
        /// </summary>
        private void CbxDataType_TextChanged(object sender, EventArgs e)
        {
            string s = cbxDataType.Text.Trim();
            string sScope = StringUtils.GetAssignType(s);
            bool b = (sScope == "Set");

            if (sScope == "NA")
            {
                chkCreateLet.Enabled = true;
                chkCreateSet.Enabled = true;
            }
            else
            {
                chkCreateLet.Enabled = !b;
                chkCreateSet.Enabled = b;
            }
        }
        public void ForceClose()
        {
            // The flag must be set before Close, or FrmPropertyBuilder_FormClosing cancels the
            // close and merely hides the form.
            bForceClose = true;
            this.Close();
        }
        private void FrmPropertyBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                // Cancelling keeps the instance and its field values alive, so the form can be
                // shown again with the same state.
                e.Cancel = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Makes the three scope boxes behave like radio buttons, except that unchecking the
        /// checked one leaves none selected; the chosen scope is used for the generated procedures,
        /// and Public when none is checked.
        /// </summary>
        private void ChkScope_Click(object sender, EventArgs e)
        {
            // The branches compare the control's Name, which InitializeComponent assigns. Renaming
            // a control there would make its click do nothing here.
            CheckBox cbx = (CheckBox)sender;
            if (cbx.Name == "chkScopePublic")
            {
                if (chkScopePublic.Checked)
                {
                    chkScopePrivate.Checked = false;
                    chkScopeFriend.Checked = false;
                }
            }
            else if (cbx.Name == "chkScopePrivate")
            {
                if (chkScopePrivate.Checked)
                {
                    chkScopePublic.Checked = false;
                    chkScopeFriend.Checked = false;
                }
            }
            else if (cbx.Name == "chkScopeFriend")
            {
                if (chkScopeFriend.Checked)
                {
                    chkScopePublic.Checked = false;
                    chkScopePrivate.Checked = false;
                }
            }
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            PelneLia.Interop.VBAExtensibility.CodePane cPane;
            int nLine;
            bool bRet;
            bool bPaneBlocked;

            // On success this yields the code pane and the line where the backing variable is
            // inserted. A false result shows a warning and inserts nothing.
            bRet = connect.GetActiveClass(out cPane, out nLine, out bPaneBlocked);
            if (!bRet)
            {
                MessageBox.Show("Please select a class you want to add the property.", "Warning");
                return;
            }

            string sName = txtPropertyName.Text.Trim().Replace(" ", "");
            string sDataType = cbxDataType.Text.Trim();
            string sPrefix = StringUtils.GetPrefixOfType(sDataType);
            string sAssignType = StringUtils.GetAssignType(sDataType);
            // Private wins over Friend and Friend over Public, so no checked box yields Public.
            string sScope = chkScopePrivate.Checked ? "Private" : (chkScopeFriend.Checked ? "Friend" : "Public");

            //Create Private Variable
            string sCode1 = string.Format("{0} {1}{2} As {3}", "Private",
                sPrefix, sName, sDataType);

            //Create Property
            string sCode2 = "";

            //[Set ]Property Get
            string sSet = (chkCreateSet.Checked ? "Set " : "");
            // Example with name Count, type Long and prefix m: "Public Property Get Count() As
            // Long", "Count = mCount", "End Property". When Set is checked the assignment gains
            // "Set ", which object assignment in VBA requires.
            if (chkCreateGet.Checked)
            {
                sCode2 += string.Format("{3} Property {0} {1}() As {2}", "Get", sName, sDataType, sScope);
                sCode2 =  sCode2 + Environment.NewLine + string.Format("{0}{1} = {2}{3}", sSet, sName, sPrefix, sName);
                sCode2 = sCode2 + Environment.NewLine + "End Property";
            }
             
            
            //Property Let
            if (chkCreateLet.Checked)
            {
                // A separating newline is added only when a Get block precedes it, so the text
                // never starts with an empty line. The value parameter is always named rData.
                sCode2 = sCode2 + (sCode2 != "" ? Environment.NewLine : "") + string.Format("{3} Property {0} {1}(rData As {2})", "Let", sName, sDataType, sScope);
                sCode2 = sCode2 + Environment.NewLine + string.Format("{0}{1} = rData", sPrefix, sName);
                sCode2 = sCode2 + Environment.NewLine + "End Property";
            }

            //Property Set
            if (chkCreateSet.Checked)
            {
                // Same layout as Let, but the body assigns with Set. ChkCreateLetOrSet_Click stops
                // a user click from checking both boxes.
                sCode2 = sCode2 + (sCode2 != "" ? Environment.NewLine: "") + string.Format("{3} Property {0} {1}(rData As {2})", "Set", sName, sDataType, sScope);
                sCode2 = sCode2 + Environment.NewLine + string.Format("Set {0}{1} = rData", sPrefix, sName);
                sCode2 = sCode2 + Environment.NewLine + "End Property";
            }
            // The tab width from RegEdit is passed to IndentCode together with the level 1 for the
            // property block.
            int nTabWidth = RegEdit.GetTabWidth();
            // The variable goes in at nLine first. The property block is then appended after the
            // last line, with CountOfLines read after that first insert, so it lands at the end of
            // the module. If no procedure box is checked, sCode2 is empty.
            cPane.CodeModule.InsertLines(nLine, sCode1);
            cPane.CodeModule.InsertLines(cPane.CodeModule.CountOfLines + 1, StringUtils.IndentCode(sCode2, 1, nTabWidth));
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // FormClosing cancels this close unless ForceClose was used, so the button only hides
            // the form.
            this.Close();
        }

        private void ChkCreateLetOrSet_Click(object sender, EventArgs e)
        {
            // Checking Let or Set clears the other, while unchecking leaves both off. Get is not
            // wired to this handler, so it toggles on its own.
            CheckBox cbx = (CheckBox)sender;
            if (cbx.Checked)
            {
                if (cbx.Name == "chkCreateLet") { chkCreateSet.Checked = false; }
                if (cbx.Name == "chkCreateSet") { chkCreateLet.Checked = false; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their resources and wires the handlers. The Name values
        /// set here are the strings that ChkScope_Click and ChkCreateLetOrSet_Click compare
        /// against.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPropertyBuilder));
            this.groupBox1 = new GroupBox();
            this.chkScopeFriend = new CheckBox();
            this.chkScopePrivate = new CheckBox();
            this.chkScopePublic = new CheckBox();
            this.label1 = new Label();
            this.txtPropertyName = new TextBox();
            this.label2 = new Label();
            this.cbxDataType = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.chkCreateSet = new CheckBox();
            this.chkCreateLet = new CheckBox();
            this.chkCreateGet = new CheckBox();
            this.btnClose = new Button();
            this.btnInsert = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkScopeFriend);
            this.groupBox1.Controls.Add(this.chkScopePrivate);
            this.groupBox1.Controls.Add(this.chkScopePublic);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkScopeFriend
            // 
            resources.ApplyResources(this.chkScopeFriend, "chkScopeFriend");
            this.chkScopeFriend.Name = "chkScopeFriend";
            this.chkScopeFriend.UseVisualStyleBackColor = true;
            this.chkScopeFriend.Click += new EventHandler(this.ChkScope_Click);
            // 
            // chkScopePrivate
            // 
            resources.ApplyResources(this.chkScopePrivate, "chkScopePrivate");
            this.chkScopePrivate.Name = "chkScopePrivate";
            this.chkScopePrivate.UseVisualStyleBackColor = true;
            this.chkScopePrivate.Click += new EventHandler(this.ChkScope_Click);
            // 
            // chkScopePublic
            // 
            resources.ApplyResources(this.chkScopePublic, "chkScopePublic");
            this.chkScopePublic.Name = "chkScopePublic";
            this.chkScopePublic.UseVisualStyleBackColor = true;
            this.chkScopePublic.Click += new EventHandler(this.ChkScope_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPropertyName
            // 
            resources.ApplyResources(this.txtPropertyName, "txtPropertyName");
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.TextChanged += new EventHandler(this.TxtPropertyName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbxDataType
            // 
            this.cbxDataType.FormattingEnabled = true;
            this.cbxDataType.Items.AddRange(new object[] {
            resources.GetString("cbxDataType.Items"),
            resources.GetString("cbxDataType.Items1"),
            resources.GetString("cbxDataType.Items2"),
            resources.GetString("cbxDataType.Items3"),
            resources.GetString("cbxDataType.Items4"),
            resources.GetString("cbxDataType.Items5"),
            resources.GetString("cbxDataType.Items6"),
            resources.GetString("cbxDataType.Items7"),
            resources.GetString("cbxDataType.Items8"),
            resources.GetString("cbxDataType.Items9"),
            resources.GetString("cbxDataType.Items10"),
            resources.GetString("cbxDataType.Items11"),
            resources.GetString("cbxDataType.Items12"),
            resources.GetString("cbxDataType.Items13"),
            resources.GetString("cbxDataType.Items14"),
            resources.GetString("cbxDataType.Items15"),
            resources.GetString("cbxDataType.Items16"),
            resources.GetString("cbxDataType.Items17"),
            resources.GetString("cbxDataType.Items18"),
            resources.GetString("cbxDataType.Items19"),
            resources.GetString("cbxDataType.Items20"),
            resources.GetString("cbxDataType.Items21"),
            resources.GetString("cbxDataType.Items22"),
            resources.GetString("cbxDataType.Items23")});
            resources.ApplyResources(this.cbxDataType, "cbxDataType");
            this.cbxDataType.Name = "cbxDataType";
            this.cbxDataType.SelectedIndexChanged += new EventHandler(this.CbxDataType_SelectedIndexChanged);
            this.cbxDataType.TextChanged += new EventHandler(this.CbxDataType_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPropertyName);
            this.groupBox2.Controls.Add(this.cbxDataType);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkCreateSet);
            this.groupBox3.Controls.Add(this.chkCreateLet);
            this.groupBox3.Controls.Add(this.chkCreateGet);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkCreateSet
            // 
            resources.ApplyResources(this.chkCreateSet, "chkCreateSet");
            this.chkCreateSet.Name = "chkCreateSet";
            this.chkCreateSet.UseVisualStyleBackColor = true;
            this.chkCreateSet.Click += new EventHandler(this.ChkCreateLetOrSet_Click);
            // 
            // chkCreateLet
            // 
            resources.ApplyResources(this.chkCreateLet, "chkCreateLet");
            this.chkCreateLet.Name = "chkCreateLet";
            this.chkCreateLet.UseVisualStyleBackColor = true;
            this.chkCreateLet.Click += new EventHandler(this.ChkCreateLetOrSet_Click);
            // 
            // chkCreateGet
            // 
            resources.ApplyResources(this.chkCreateGet, "chkCreateGet");
            this.chkCreateGet.Name = "chkCreateGet";
            this.chkCreateGet.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new EventHandler(this.BtnInsert_Click);
            // 
            // FrmPropertyBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPropertyBuilder";
            this.FormClosing += new FormClosingEventHandler(this.FrmPropertyBuilder_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
