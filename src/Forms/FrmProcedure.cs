/*
 * Dialog that builds the text of a VBA Sub or Function skeleton from its options, shows a live
 * preview and inserts the text into a code pane. Init must run first: it stores the pane and
 * settings and loads the saved or built-in option values. ShowModeless then shows the form without
 * blocking. Every text, check or option change regenerates the preview through Generate, and OK
 * inserts that same text at the selection's start line. Closing normally only hides the form so it
 * can be reused; only ForceClose lets it really close. Save Default writes the current options
 * back into the shared settings file.
 */
using System;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Forms
{
    public class FrmProcedure : Form
    {
        #region Members

        /// <summary>
        /// Target pane for OK; set by Init and dereferenced in Btn_Ok_Click and passed back to
        /// connect on closing.
        /// </summary>
        private CodePane pane;
        /// <summary>
        /// Settings object whose Procedure supplies the initial values; Save Default replaces that
        /// Procedure and serializes the whole object.
        /// </summary>
        private Utils.Setting setting;
        private Label lblName;
        private Label lblDescr;
        private TextBox tb_name;
        private TextBox tb_descr;
        private GroupBox gb_Sub;
        private CheckBox cb_hidden;
        private Label label3;
        private RadioButton rb_func;
        private RadioButton rb_sub;
        private CheckBox cb_screen_upd;
        private CheckBox cb_calc;
        private CheckBox cb_alert;
        private CheckBox cb_complete;
        private CheckBox cb_events;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TextBox tb_complete;
        private GroupBox groupBox4;
        private GroupBox gb_errors;
        private RadioButton rb_err_default;
        private RadioButton rb_err_next;
        private RadioButton rb_err_handle;
        private RadioButton rb_err_end;
        private Button btn_Ok;
        private Button btn_cancel;
        private Button btn_saveDefault;
        private GroupBox gbxCodePreview;
        private UserCtrl.CodeTextBox txtCodePreview;
        private CheckBox chkShowCodePreview;
        private ToolTip toolTip;
        /// <summary>
        /// Set only by ShowModeless; stays null if the form is shown another way, which FormClosing
        /// checks for.
        /// </summary>
        private Connect connect = null;
        /// <summary>
        /// While false, every close request (title bar, Cancel, OK) is turned into Hide by
        /// FormClosing.
        /// </summary>
        private bool bForceClose = false;
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        public FrmProcedure()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// When the settings hold no Procedure, built-in defaults apply: name "Name", Sub, all four
        /// Application toggles on, default error handling and the completion message box on.
        /// Otherwise every saved field is copied in. Because checking a radio button unchecks its
        /// siblings, if several saved error flags were true the last one set (end) would remain
        /// checked. Each assignment fires the preview handlers.
        /// </summary>
        public void Init(CodePane pane, Utils.Setting setting)
        {
            // Resources are reapplied before any value is loaded so that nothing stored in them
            // overwrites the values set below.
            this.ReApplyResources();

            this.pane = pane;
            this.setting = setting;

            Utils.Procedure procedure = setting.Procedure;

            if (procedure == null)
            {
                this.tb_name.Text = "Name";
                this.rb_sub.Checked = true;
                this.cb_screen_upd.Checked = true;
                this.cb_calc.Checked = true;
                this.cb_alert.Checked = true;
                this.cb_events.Checked = true;
                this.rb_err_default.Checked = true;
                this.cb_complete.Checked = true;
            }
            else
            {
                this.cb_hidden.Checked = procedure.IsHidden;
                this.rb_sub.Checked = procedure.IsSub;
                this.rb_func.Checked = !procedure.IsSub;
                this.tb_descr.Text = procedure.Description;
                this.tb_name.Text = procedure.Name;

                this.cb_screen_upd.Checked = procedure.IsScreenUpdate;
                this.cb_calc.Checked = procedure.IsAutoCalc;
                this.cb_alert.Checked = procedure.IsAlerts;
                this.cb_events.Checked = procedure.IsEvents;
                this.rb_err_next.Checked = procedure.ErrResumeNext;
                this.rb_err_default.Checked = procedure.ErrDefault;
                this.rb_err_handle.Checked = procedure.ErrGoto;
                this.rb_err_end.Checked = procedure.ErrGotoEnd;

                this.cb_complete.Checked = procedure.IsDisplayMsg;
                this.tb_complete.Text = procedure.CompleteMsg;
            }
        }
        
        /// <summary>
        /// Applies again the same resource keys InitializeComponent uses, for every control and the
        /// form itself; toolTip and components are not included.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmProcedure));
            resources.ApplyResources(this.lblName, "lblName");
            resources.ApplyResources(this.lblDescr, "lblDescr");
            resources.ApplyResources(this.tb_name, "tb_name");
            resources.ApplyResources(this.tb_descr, "tb_descr");
            resources.ApplyResources(this.gb_Sub, "gb_Sub");
            resources.ApplyResources(this.cb_hidden, "cb_hidden");
            resources.ApplyResources(this.label3, "label3");
            resources.ApplyResources(this.rb_func, "rb_func");
            resources.ApplyResources(this.rb_sub, "rb_sub");
            resources.ApplyResources(this.cb_screen_upd, "cb_screen_upd");
            resources.ApplyResources(this.cb_calc, "cb_calc");
            resources.ApplyResources(this.cb_alert, "cb_alert");
            resources.ApplyResources(this.cb_complete, "cb_complete");
            resources.ApplyResources(this.cb_events, "cb_events");
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.groupBox3, "groupBox3");
            resources.ApplyResources(this.tb_complete, "tb_complete");
            resources.ApplyResources(this.groupBox4, "groupBox4");
            resources.ApplyResources(this.gb_errors, "gb_errors");
            resources.ApplyResources(this.rb_err_default, "rb_err_default");
            resources.ApplyResources(this.rb_err_next, "rb_err_next");
            resources.ApplyResources(this.rb_err_handle, "rb_err_handle");
            resources.ApplyResources(this.rb_err_end, "rb_err_end");
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            resources.ApplyResources(this.btn_saveDefault, "btn_saveDefault");
            resources.ApplyResources(this.gbxCodePreview, "gbxCodePreview");
            resources.ApplyResources(this.txtCodePreview, "txtCodePreview");
            resources.ApplyResources(this.chkShowCodePreview, "chkShowCodePreview");
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// The connect reference is kept for FormClosing. The form is shown owned by the host main
        /// window, so this call returns at once and the user can keep working in the host.
        /// </summary>
        public void ShowModeless(Connect cnt)
        {
            this.connect = cnt;
            this.connect.RestoreFormLocation(this); // move to the position of the last run
            IWin32Window win = cnt.GetMainWindowHandle();
            this.Show(win); // show modeless   
        }

        /// <summary>
        /// Captures the current controls into a new Procedure without inserting code or closing.
        /// The name has all spaces removed, so "My Macro" is stored as "MyMacro". The description
        /// and message are stored as typed.
        /// </summary>
        private void Btn_saveDefault_Click(object sender, EventArgs e)
        {
            Utils.Procedure p = new Utils.Procedure();
            p.IsHidden = this.cb_hidden.Checked;
            p.IsSub = this.rb_sub.Checked;
            p.Description = this.tb_descr.Text;
            p.Name = this.tb_name.Text.Replace(" ", "");
            p.IsScreenUpdate = this.cb_screen_upd.Checked;
            p.IsAutoCalc = this.cb_calc.Checked;
            p.IsAlerts = this.cb_alert.Checked;
            p.IsEvents = this.cb_events.Checked;
            p.ErrResumeNext = this.rb_err_next.Checked;
            p.ErrDefault = this.rb_err_default.Checked;
            p.ErrGoto = this.rb_err_handle.Checked;
            p.ErrGotoEnd = this.rb_err_end.Checked;

            p.IsDisplayMsg = this.cb_complete.Checked;
            p.CompleteMsg = this.tb_complete.Text;
            //if the save settings button was pressed, update the settings

            this.setting.Procedure = p;
            // The whole settings object is rewritten to Setting.Path, not only the Procedure part.
            Utils.XmlServices.Serialize(Utils.Setting.Path, this.setting);

            MessageBox.Show("Settings saved");
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only startLine is used. The generated block goes in at that line, so the existing code
        /// from there moves down below it. Close then just hides the form because bForceClose is
        /// false.
        /// </summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            int startLine, endLine, startCol, endCol;
            this.pane.GetSelection(out startLine, out endLine, out startCol, out endCol);

            CodeModule codeModule = this.pane.CodeModule;
            codeModule.InsertLines(startLine, this.Generate());
            this.Close();
        }

        /// <summary>
        /// Builds the procedure in this order: header, description comment, disabling lines, error
        /// statement, three blank body lines, error cleanup, endmacro label, restoring lines,
        /// optional MsgBox, end statement. For example, with Sub, name " My Proc " and only
        /// ScreenUpdating checked, the output is "Sub MyProc ()", "'Description: ",
        /// "Application.ScreenUpdating = False", three blank lines, "endmacro:",
        /// "Application.ScreenUpdating = True" and "End Sub".
        /// </summary>
        private string Generate()
        {
            System.Text.StringBuilder pro = new System.Text.StringBuilder();
            if (this.cb_hidden.Checked) pro.Append("Private ");
            if (this.rb_sub.Checked) pro.Append("Sub ");
            else if (this.rb_func.Checked) pro.Append("Function ");
            // Trim and Replace together turn " My Proc " into "MyProc"; inner spaces are removed,
            // not replaced.
            pro.Append(string.Format("{0} ()", this.tb_name.Text.Trim().Replace(" ", "")));

            // if it is a function -> add return type "As Variant"
            if (this.rb_func.Checked) pro.Append("As Variant");

            // Ends the header line; everything after it uses AppendLine.
            pro.Append(Environment.NewLine);

            pro.AppendLine(string.Format("'Description: {0}", this.tb_descr.Text.Trim()));

            // Each checked toggle is switched off here and switched back on after endmacro, in the
            // same order, so a setting is restored only if it was changed.
            if (this.cb_screen_upd.Checked) pro.AppendLine("Application.ScreenUpdating = False");
            if (this.cb_calc.Checked) pro.AppendLine("Application.Calculation = xlManual");
            if (this.cb_alert.Checked) pro.AppendLine("Application.DisplayAlerts = False");
            if (this.cb_events.Checked) pro.AppendLine("Application.EnableEvents = False");

            // At most one error statement is written; the default option writes none.
            if (this.rb_err_next.Checked) pro.AppendLine("On Error Resume Next");
            else if (this.rb_err_handle.Checked) pro.AppendLine("On Error GoTo err_handle");
            else if (this.rb_err_end.Checked) pro.AppendLine("On Error GoTo endmacro");

            // These three blank lines are the body left for the user to fill in.
            pro.AppendLine("");     // empty line
            pro.AppendLine("");
            pro.AppendLine("");     // empty line

            // Resume Next is turned off again before cleanup. The handle option makes the normal
            // path jump over the err_handle block, while an error jumps into it and then falls
            // through into endmacro.
            if (this.rb_err_next.Checked) pro.AppendLine("On Error Goto 0");
            else if (this.rb_err_handle.Checked)
            {
                pro.AppendLine("GoTo endmacro");
                pro.AppendLine("");
                pro.AppendLine("");
                pro.AppendLine("err_handle:");
                pro.AppendLine("");//empty line
                pro.AppendLine("");//empty line
                pro.AppendLine("");//empty line
            }

            // The label is written for every error option, since both the handle and the end
            // options jump to it.
            pro.AppendLine("endmacro:");
            if (this.cb_screen_upd.Checked) pro.AppendLine("Application.ScreenUpdating = True");
            if (this.cb_calc.Checked) pro.AppendLine("Application.Calculation = xlAutomatic");
            if (this.cb_alert.Checked) pro.AppendLine("Application.DisplayAlerts = True");
            if (this.cb_events.Checked) pro.AppendLine("Application.EnableEvents = True");
            //same as on error and screen updating > only when checked in settings

            if (this.cb_complete.Checked) pro.AppendLine(string.Format("MsgBox \"{0}\"", this.tb_complete.Text.Trim()));
            // The end statement uses Append, so the text does not end with a line break.
            if (this.rb_sub.Checked) pro.Append("End Sub");
            else if (this.rb_func.Checked) pro.Append("End Function");

            // Both the preview and the inserted code go through the same IndentCode call with
            // arguments 1 and 4.
            return Utils.StringUtils.IndentCode(pro.ToString(), 1, 4);
        }

        /// <summary>
        /// Tooltips are assigned at load time, not in InitializeComponent; the label and its text
        /// box share one text, as do the grouped option controls.
        /// </summary>
        private void FrmProcedure_Load(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.lblName, Utils.TooltipUtils.Tooltip_ProcedureBuilder_Name);
            this.toolTip.SetToolTip(this.tb_name, Utils.TooltipUtils.Tooltip_ProcedureBuilder_Name);

            this.toolTip.SetToolTip(this.lblDescr, Utils.TooltipUtils.Tooltip_ProcedureBuilder_Description);
            this.toolTip.SetToolTip(this.tb_descr, Utils.TooltipUtils.Tooltip_ProcedureBuilder_Description);

            this.toolTip.SetToolTip(this.gb_Sub, Utils.TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            this.toolTip.SetToolTip(this.rb_sub, Utils.TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            this.toolTip.SetToolTip(this.rb_func, Utils.TooltipUtils.Tooltip_ProcedureBuilder_SubOrFunc);
            this.toolTip.SetToolTip(this.cb_hidden, Utils.TooltipUtils.Tooltip_ProcedureBuilder_HiddenPrivateSub);

            this.toolTip.SetToolTip(this.cb_screen_upd, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisableScrUpdating);
            this.toolTip.SetToolTip(this.cb_calc, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisableAutoCalc);
            this.toolTip.SetToolTip(this.cb_alert, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisableAlerts);

            this.toolTip.SetToolTip(this.cb_complete, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisplayMsgBox);
            this.toolTip.SetToolTip(this.tb_complete, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisplayMsgBox);

            this.toolTip.SetToolTip(this.cb_events, Utils.TooltipUtils.Tooltip_ProcedureBuilder_DisableEvents);

            this.toolTip.SetToolTip(this.gb_errors, Utils.TooltipUtils.Tooltip_ProcedureBuilder_ErrorHandling);
            this.toolTip.SetToolTip(this.rb_err_default, Utils.TooltipUtils.Tooltip_ProcedureBuilder_Default);
            this.toolTip.SetToolTip(this.rb_err_next, Utils.TooltipUtils.Tooltip_ProcedureBuilder_OnErrorResumeNext);
            this.toolTip.SetToolTip(this.rb_err_handle, Utils.TooltipUtils.Tooltip_ProcedureBuilder_OnErrorGotoErrorHandle);
            this.toolTip.SetToolTip(this.rb_err_end, Utils.TooltipUtils.Tooltip_ProcedureBuilder_OnErrorGotoEnd);

            this.txtCodePreview.CodeBeautify();
        }

        /// <summary>
        /// The only path that lets the form really close; FormClosing skips its cancel-and-hide
        /// step once the flag is set.
        /// </summary>
        public void ForceClose()
        {
            this.bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Unless forced, the close is cancelled and the form hidden, so the instance and its
        /// control values survive for the next ShowModeless. In both cases connect is told the
        /// dialog is done, unless Connect.s_bIsClosing is set or connect was never set.
        /// </summary>
        private void FrmProcedure_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.bForceClose)
            {
                e.Cancel = true;
                this.Hide();
            }

            if (!Connect.s_bIsClosing)
            {
                if (connect != null)
                    connect.DlgProcedureDone(this.pane); // set focus back to codepane
            }
        }
        
        /// <summary>
        /// The preview is regenerated whenever it becomes visible; unchecking only hides the group
        /// box.
        /// </summary>
        private void ChkShowCodePreview_CheckedChanged(object sender, EventArgs e)
        {
            this.gbxCodePreview.Visible = this.chkShowCodePreview.Checked;
            if (this.gbxCodePreview.Visible)
                this.UpdatePreview();
        }
        
        /// <summary>
        /// The preview shows exactly the text OK would insert, because both come from Generate.
        /// </summary>
        private void UpdatePreview()
        {
            this.txtCodePreview.Text = this.Generate();
        }

        /// <summary>
        /// Shared by the name, description and message text boxes; each keystroke rebuilds the full
        /// text.
        /// </summary>
        private void TxtCtrl_TextChanged(object sender, EventArgs e)
        {
            this.UpdatePreview();
        }

        /// <summary>
        /// Shared by the hidden, toggle and message check boxes.
        /// </summary>
        private void ChkCtrl_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePreview();
        }

        /// <summary>
        /// A click on a radio button raises CheckedChanged on both the newly checked and the newly
        /// unchecked button, so the preview is rebuilt twice.
        /// </summary>
        private void OptCtrl_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePreview();
        }

        private void FrmProcedure_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Utils.Helper.GotoURL(Utils.Helper.Link_Help_ProcBuilder);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached as each control is set up. Preview checking starts checked, set
        /// before its handler is attached, so no event fires here. The tooltip stays up for a long
        /// time (AutoPopDelay 1000000 ms). btn_cancel is the form's CancelButton, so Escape routes
        /// through the same hiding close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmProcedure));
            this.lblName = new Label();
            this.lblDescr = new Label();
            this.tb_name = new TextBox();
            this.tb_descr = new TextBox();
            this.gb_Sub = new GroupBox();
            this.cb_hidden = new CheckBox();
            this.label3 = new Label();
            this.rb_func = new RadioButton();
            this.rb_sub = new RadioButton();
            this.cb_screen_upd = new CheckBox();
            this.cb_calc = new CheckBox();
            this.cb_alert = new CheckBox();
            this.cb_complete = new CheckBox();
            this.cb_events = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.tb_complete = new TextBox();
            this.groupBox4 = new GroupBox();
            this.gb_errors = new GroupBox();
            this.rb_err_default = new RadioButton();
            this.rb_err_next = new RadioButton();
            this.rb_err_handle = new RadioButton();
            this.rb_err_end = new RadioButton();
            this.btn_Ok = new Button();
            this.btn_cancel = new Button();
            this.btn_saveDefault = new Button();
            this.gbxCodePreview = new GroupBox();
            this.txtCodePreview = new UserCtrl.CodeTextBox();
            this.chkShowCodePreview = new CheckBox();
            this.toolTip = new ToolTip(this.components);
            this.gb_Sub.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gb_errors.SuspendLayout();
            this.gbxCodePreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // tb_name
            // 
            resources.ApplyResources(this.tb_name, "tb_name");
            this.tb_name.Name = "tb_name";
            this.tb_name.TextChanged += new EventHandler(this.TxtCtrl_TextChanged);
            // 
            // tb_descr
            // 
            resources.ApplyResources(this.tb_descr, "tb_descr");
            this.tb_descr.Name = "tb_descr";
            this.tb_descr.TextChanged += new EventHandler(this.TxtCtrl_TextChanged);
            // 
            // gb_Sub
            // 
            this.gb_Sub.Controls.Add(this.cb_hidden);
            this.gb_Sub.Controls.Add(this.label3);
            this.gb_Sub.Controls.Add(this.rb_func);
            this.gb_Sub.Controls.Add(this.rb_sub);
            resources.ApplyResources(this.gb_Sub, "gb_Sub");
            this.gb_Sub.Name = "gb_Sub";
            this.gb_Sub.TabStop = false;
            // 
            // cb_hidden
            // 
            resources.ApplyResources(this.cb_hidden, "cb_hidden");
            this.cb_hidden.Name = "cb_hidden";
            this.cb_hidden.UseVisualStyleBackColor = true;
            this.cb_hidden.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rb_func
            // 
            resources.ApplyResources(this.rb_func, "rb_func");
            this.rb_func.Name = "rb_func";
            this.rb_func.TabStop = true;
            this.rb_func.UseVisualStyleBackColor = true;
            this.rb_func.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_sub
            // 
            resources.ApplyResources(this.rb_sub, "rb_sub");
            this.rb_sub.Name = "rb_sub";
            this.rb_sub.TabStop = true;
            this.rb_sub.UseVisualStyleBackColor = true;
            this.rb_sub.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // cb_screen_upd
            // 
            resources.ApplyResources(this.cb_screen_upd, "cb_screen_upd");
            this.cb_screen_upd.Name = "cb_screen_upd";
            this.cb_screen_upd.UseVisualStyleBackColor = true;
            this.cb_screen_upd.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_calc
            // 
            resources.ApplyResources(this.cb_calc, "cb_calc");
            this.cb_calc.Name = "cb_calc";
            this.cb_calc.UseVisualStyleBackColor = true;
            this.cb_calc.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_alert
            // 
            resources.ApplyResources(this.cb_alert, "cb_alert");
            this.cb_alert.Name = "cb_alert";
            this.cb_alert.UseVisualStyleBackColor = true;
            this.cb_alert.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_complete
            // 
            resources.ApplyResources(this.cb_complete, "cb_complete");
            this.cb_complete.Name = "cb_complete";
            this.cb_complete.UseVisualStyleBackColor = true;
            this.cb_complete.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // cb_events
            // 
            resources.ApplyResources(this.cb_events, "cb_events");
            this.cb_events.Name = "cb_events";
            this.cb_events.UseVisualStyleBackColor = true;
            this.cb_events.CheckedChanged += new EventHandler(this.ChkCtrl_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_screen_upd);
            this.groupBox2.Controls.Add(this.cb_calc);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb_complete);
            this.groupBox3.Controls.Add(this.cb_alert);
            this.groupBox3.Controls.Add(this.tb_complete);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tb_complete
            // 
            resources.ApplyResources(this.tb_complete, "tb_complete");
            this.tb_complete.Name = "tb_complete";
            this.tb_complete.TextChanged += new EventHandler(this.TxtCtrl_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cb_events);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // gb_errors
            // 
            this.gb_errors.Controls.Add(this.rb_err_default);
            this.gb_errors.Controls.Add(this.rb_err_next);
            this.gb_errors.Controls.Add(this.rb_err_handle);
            this.gb_errors.Controls.Add(this.rb_err_end);
            resources.ApplyResources(this.gb_errors, "gb_errors");
            this.gb_errors.Name = "gb_errors";
            this.gb_errors.TabStop = false;
            // 
            // rb_err_default
            // 
            resources.ApplyResources(this.rb_err_default, "rb_err_default");
            this.rb_err_default.Name = "rb_err_default";
            this.rb_err_default.TabStop = true;
            this.rb_err_default.UseVisualStyleBackColor = true;
            this.rb_err_default.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_next
            // 
            resources.ApplyResources(this.rb_err_next, "rb_err_next");
            this.rb_err_next.Name = "rb_err_next";
            this.rb_err_next.TabStop = true;
            this.rb_err_next.UseVisualStyleBackColor = true;
            this.rb_err_next.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_handle
            // 
            resources.ApplyResources(this.rb_err_handle, "rb_err_handle");
            this.rb_err_handle.Name = "rb_err_handle";
            this.rb_err_handle.TabStop = true;
            this.rb_err_handle.UseVisualStyleBackColor = true;
            this.rb_err_handle.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // rb_err_end
            // 
            resources.ApplyResources(this.rb_err_end, "rb_err_end");
            this.rb_err_end.Name = "rb_err_end";
            this.rb_err_end.TabStop = true;
            this.rb_err_end.UseVisualStyleBackColor = true;
            this.rb_err_end.CheckedChanged += new EventHandler(this.OptCtrl_CheckedChanged);
            // 
            // btn_Ok
            // 
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new EventHandler(this.Btn_Ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.Btn_cancel_Click);
            // 
            // btn_saveDefault
            // 
            resources.ApplyResources(this.btn_saveDefault, "btn_saveDefault");
            this.btn_saveDefault.Name = "btn_saveDefault";
            this.btn_saveDefault.UseVisualStyleBackColor = true;
            this.btn_saveDefault.Click += new EventHandler(this.Btn_saveDefault_Click);
            // 
            // gbxCodePreview
            // 
            this.gbxCodePreview.Controls.Add(this.txtCodePreview);
            resources.ApplyResources(this.gbxCodePreview, "gbxCodePreview");
            this.gbxCodePreview.Name = "gbxCodePreview";
            this.gbxCodePreview.TabStop = false;
            // 
            // txtCodePreview
            // 
            resources.ApplyResources(this.txtCodePreview, "txtCodePreview");
            this.txtCodePreview.BackColor = System.Drawing.Color.White;
            this.txtCodePreview.Name = "txtCodePreview";
            this.txtCodePreview.ReadOnly = true;
            // 
            // chkShowCodePreview
            // 
            resources.ApplyResources(this.chkShowCodePreview, "chkShowCodePreview");
            this.chkShowCodePreview.Checked = true;
            this.chkShowCodePreview.CheckState = CheckState.Checked;
            this.chkShowCodePreview.Name = "chkShowCodePreview";
            this.chkShowCodePreview.UseVisualStyleBackColor = true;
            this.chkShowCodePreview.CheckedChanged += new EventHandler(this.ChkShowCodePreview_CheckedChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // FrmProcedure
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.chkShowCodePreview);
            this.Controls.Add(this.gbxCodePreview);
            this.Controls.Add(this.btn_saveDefault);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.gb_errors);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gb_Sub);
            this.Controls.Add(this.tb_descr);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProcedure";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmProcedure_HelpButtonClicked);
            this.FormClosing += new FormClosingEventHandler(this.FrmProcedure_FormClosing);
            this.Load += new EventHandler(this.FrmProcedure_Load);
            this.gb_Sub.ResumeLayout(false);
            this.gb_Sub.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gb_errors.ResumeLayout(false);
            this.gb_errors.PerformLayout();
            this.gbxCodePreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
