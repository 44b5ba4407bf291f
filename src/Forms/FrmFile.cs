/*
 * Builds the text of a VBA macro that walks the files of one folder, and optionally its
 * subfolders, and then lists, copies, moves, deletes, opens or merges the files whose names pass
 * the chosen conditions. Each control event copies one input into a private field and calls
 * UpdatePreviewer. While the preview box is ticked, UpdatePreviewer reruns GenerateCode and shows
 * strCode. GenerateCode empties strCode and appends pieces in a fixed order: Sub header,
 * declarations and path, the optional folder walk, the per-file Dir loop, then the closing block.
 * Each piece refers to variables or labels that an earlier piece emitted. Insert and Copy
 * regenerate the text and pass strCode to the host through Connect or to the clipboard, and the
 * modeless form hides instead of closing until ForceClose is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;

using ValneTec.Properties;

using System.IO;

namespace ValneTec.Forms
{
	/// <summary>
	/// Dialog that holds both the option state and the code generator. Until Init runs, the combo
	/// boxes have no selection, so the Criteria, FileCriteria and FileAction fields keep their
	/// declared defaults.
	/// </summary>
	public class FrmFile:System.Windows.Forms.Form
	{
		/// <summary>
		/// CodePane received in ShowModeless and passed back unchanged to Connect.DlgFileDone when
		/// Insert is pressed.
		/// </summary>
		private CodePane pane;
		private System.Windows.Forms.Label lblSubName;
		private System.Windows.Forms.Label lblFolderName;
		private System.Windows.Forms.CheckBox chkSubFolders;
		private System.Windows.Forms.TextBox txtSubName;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnSelectFolder;
		private System.Windows.Forms.GroupBox gbxMain;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// One page per criteria group; Init removes pages 2–4, leaving only the first.
		/// </summary>
		private System.Windows.Forms.TabControl tcCriteria;
		private System.Windows.Forms.TabPage tpCriteria1;
		private System.Windows.Forms.TabPage tpCriteria2;
		private System.Windows.Forms.TabPage tpCriteria3;
		private System.Windows.Forms.TabPage tpCriteria4;
		/// <summary>
		/// Criteria controls are named by group and row. The first digit is the group (1–4, one per
		/// tab page) and the second is the row: row 0 is the base condition, and rows 1 and 2 are
		/// optional extras, each switched on by its chkCriteria box and joined by its And/Or radio
		/// pair.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxCriteriaItem10;
		private System.Windows.Forms.TextBox txtCriteriaText10;
		private System.Windows.Forms.RadioButton radCriteriaOr11;
		private System.Windows.Forms.RadioButton radCriteriaAnd11;
		private System.Windows.Forms.Label lblChooseAction;
		/// <summary>
		/// Its selected index is cast straight to FileAction, so its seven resource items must
		/// follow the enum's order.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxAction;
		private System.Windows.Forms.GroupBox gbxCriteria1;
		private System.Windows.Forms.ComboBox cbxCriteriaItem11;
		private System.Windows.Forms.TextBox txtCriteriaText11;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.CheckBox chkExcludeThisWorkbook;
		private System.Windows.Forms.Panel pnlCriteria12;
		private System.Windows.Forms.RadioButton radCriteriaOr12;
		private System.Windows.Forms.RadioButton radCriteriaAnd12;
		private System.Windows.Forms.TextBox txtCriteriaText12;
		private System.Windows.Forms.ComboBox cbxCriteriaItem12;
		private System.Windows.Forms.Panel pnlCriteria11;
		private System.Windows.Forms.CheckBox chkCriteria12;
		private System.Windows.Forms.CheckBox chkCriteria11;
		/// <summary>
		/// Pages in order: destination folder, open options, output sheet and range, merge sheets.
		/// CbxAction_SelectedIndexChanged selects a page by this order.
		/// </summary>
		private System.Windows.Forms.TabControl tabForAction;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		/// <summary>
		/// Its Top and Height set the height of tabForAction for every action except MergeFiles.
		/// </summary>
		private System.Windows.Forms.Button btnKeepOpen;
		/// <summary>
		/// Read directly during generation as the first output cell for the List action; Init sets
		/// it to B2.
		/// </summary>
		private System.Windows.Forms.TextBox txtRange;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtSheetName;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Merge target sheet, read directly during generation; the text ActiveSheet means the
		/// active sheet (see MakeSheetCode).
		/// </summary>
		private System.Windows.Forms.TextBox txtToSheet;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Merge source sheet in each opened workbook, read directly during generation.
		/// </summary>
		private System.Windows.Forms.TextBox txtFromSheet;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnCopy;
		/// <summary>
		/// Hint text under the action list, set per action by CbxAction_SelectedIndexChanged.
		/// </summary>
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Button btnCloseWithoutSaving;
		private System.Windows.Forms.Button btnCloseAndSave;
		/// <summary>
		/// chkCriteria1–4 switch whole groups on. Init hides all four, and AddProcessMainCode reads
		/// chkCriteria2–4 directly to decide whether groups 2–4 add an If.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCriteria3;
		private System.Windows.Forms.CheckBox chkCriteria2;
		private System.Windows.Forms.CheckBox chkCriteria4;
		private System.Windows.Forms.CheckBox chkCriteria1;
		private System.Windows.Forms.GroupBox gbxCriteria2;
		private System.Windows.Forms.Panel pnlCriteria22;
		private System.Windows.Forms.RadioButton radCriteriaOr22;
		private System.Windows.Forms.RadioButton radCriteriaAnd22;
		private System.Windows.Forms.TextBox txtCriteriaText22;
		private System.Windows.Forms.ComboBox cbxCriteriaItem22;
		private System.Windows.Forms.Panel pnlCriteria21;
		private System.Windows.Forms.RadioButton radCriteriaOr21;
		private System.Windows.Forms.RadioButton radCriteriaAnd21;
		private System.Windows.Forms.TextBox txtCriteriaText21;
		private System.Windows.Forms.ComboBox cbxCriteriaItem21;
		private System.Windows.Forms.CheckBox chkCriteria22;
		private System.Windows.Forms.CheckBox chkCriteria21;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.ComboBox cbxCriteriaItem20;
		private System.Windows.Forms.TextBox txtCriteriaText20;
		private System.Windows.Forms.GroupBox gbxCriteria3;
		private System.Windows.Forms.Panel pnlCriteria32;
		private System.Windows.Forms.RadioButton radCriteriaOr32;
		private System.Windows.Forms.RadioButton radCriteriaAnd32;
		private System.Windows.Forms.TextBox txtCriteriaText32;
		private System.Windows.Forms.ComboBox cbxCriteriaItem32;
		private System.Windows.Forms.Panel pnlCriteria31;
		private System.Windows.Forms.RadioButton radCriteriaOr31;
		private System.Windows.Forms.RadioButton radCriteriaAnd31;
		private System.Windows.Forms.TextBox txtCriteriaText31;
		private System.Windows.Forms.ComboBox cbxCriteriaItem31;
		private System.Windows.Forms.CheckBox chkCriteria32;
		private System.Windows.Forms.CheckBox chkCriteria31;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.ComboBox cbxCriteriaItem30;
		private System.Windows.Forms.TextBox txtCriteriaText30;
		private System.Windows.Forms.GroupBox gbxCriteria4;
		private System.Windows.Forms.Panel pnlCriteria42;
		private System.Windows.Forms.RadioButton radCriteriaOr42;
		private System.Windows.Forms.RadioButton radCriteriaAnd42;
		private System.Windows.Forms.TextBox txtCriteriaText42;
		private System.Windows.Forms.ComboBox cbxCriteriaItem42;
		private System.Windows.Forms.Panel pnlCriteria41;
		private System.Windows.Forms.RadioButton radCriteriaOr41;
		private System.Windows.Forms.RadioButton radCriteriaAnd41;
		private System.Windows.Forms.TextBox txtCriteriaText41;
		private System.Windows.Forms.ComboBox cbxCriteriaItem41;
		private System.Windows.Forms.CheckBox chkCriteria42;
		private System.Windows.Forms.CheckBox chkCriteria41;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.ComboBox cbxCriteriaItem40;
		private System.Windows.Forms.TextBox txtCriteriaText40;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnCloseWithoutSavingM;
		private System.Windows.Forms.Button btnCloseAndSaveM;
		/// <summary>
		/// Used to size tabForAction when MergeFiles is chosen.
		/// </summary>
		private System.Windows.Forms.Button btnKeepOpenM;
		private System.Windows.Forms.Label lblFiles;
		/// <summary>
		/// Its index is cast straight to FileCriteria, so the four resource items must stay in enum
		/// order.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxFileCriteria;
		private System.Windows.Forms.CheckBox chkIgnoreCase;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDestination;
		private System.Windows.Forms.Button btnDestinationFolder;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// Read-only preview; UpdatePreviewer copies strCode into it only while chkShowCodePreview
		/// is ticked.
		/// </summary>
		private ValneTec.UserCtrl.CodeTextBox txtCode;
		private System.Windows.Forms.GroupBox gbxCodeViewer;
		/// <summary>
		/// When unticked, the preview group is hidden and UpdatePreviewer skips code generation
		/// entirely.
		/// </summary>
		private System.Windows.Forms.CheckBox chkShowCodePreview;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

		/// <summary>
		/// Plain access to strDefaultFolder; Init overwrites it with its argument.
		/// </summary>
		public string DefaultFolder
		{
			set 
			{
				strDefaultFolder=value;
			}
			get 
			{
				return strDefaultFolder;
			}
		}
		/// <summary>
		/// Reads or writes strFolderName only. Setting it does not update txtFolder, and the next
		/// TxtFolder_TextChanged overwrites it from the text box.
		/// </summary>
		public string Folder
		{
			set 
			{
				strFolderName=value;
			}
			get 
			{
				return strFolderName;
			}
		}
		/// <summary>
		/// Whatever the last GenerateCode run left in strCode, including runs made only for the
		/// preview and runs that failed partway.
		/// </summary>
		public string GeneratedCode
		{
			get 
			{
				return strCode;
			}
		}
		/// <summary>
		/// Mirrors chkIgnoreCase as last stored by Init or ChkIgnoreCase_CheckedChanged.
		/// </summary>
		public bool IgnoreCase
		{
			get 
			{
				return bIgnoreCase;
			}
		}

		/// <summary>
		/// Host connection set by ShowModeless. It stays null until then, which BtnInsert_Click
		/// checks before calling back.
		/// </summary>
		private Connect connect=null;
		
		/// <summary>
		/// While false, FrmFile_FormClosing cancels every close and only hides the form; ForceClose
		/// sets it so the next Close really closes.
		/// </summary>
		private bool bForceClose=false;
		
		/// <summary>
		/// Set by Insert to the success flag from GenerateCode, and cleared by Copy and Close, so
		/// outside code can tell whether the last action was a successful insert.
		/// </summary>
		public bool bInsert=false;
		/// <summary>
		/// Generated macro text. GenerateCode empties it and each Add method appends to it, so
		/// those methods must run in the order GenerateCode uses.
		/// </summary>
		private string strCode="";

		//Initializing
		private string strDefaultFolder="";
		/// <summary>
		/// Marker folder text. When txtFolder holds it (any letter case), AddProcessPrevCode emits
		/// ThisWorkbook.Path instead of a quoted folder. TxtFolder_TextChanged puts it back
		/// whenever the box is cleared.
		/// </summary>
		private string strThisWorkBookPath="ThisWorkbook.Path";

		//A. Main
		//name of subroutine
		private string strSubName="";
		//folder with slash
		private string strFolderName="";
		//if I want to include sub folders
		private bool bIncludeSubFolders=false;  //weather include subfolders

		//B. Criteria
		//FileCriteria
		FileCriteria fileCriteria=FileCriteria.None;

		//Criteria:TextBox 1,2,3,4
		Criteria nCriteria10=Criteria.None;
		string strCriteriaText10="";

		/// <summary>
		/// Row 1 of group 1: whether it is used, whether it joins with And (true) or Or, its
		/// condition and its trimmed text. The later rows repeat this shape, and MakeFullCrtCode
		/// takes each group's three rows as one set.
		/// </summary>
		bool bCriteriaChecked11=false;
		/// <summary>
		/// Starts true to match the designer, where the And radio of every row is ticked.
		/// </summary>
		bool bCriteriaAnd11=true;
		Criteria nCriteria11=Criteria.None;
		string strCriteriaText11="";
		
		bool bCriteriaChecked12=false;
		bool bCriteriaAnd12=true;
		Criteria nCriteria12=Criteria.None;
		string strCriteriaText12="";
		
		/// <summary>
		/// Groups 2–4 use the same row layout as group 1. They are passed to MakeFullCrtCode only
		/// when chkCriteria2–4 are ticked.
		/// </summary>
		Criteria nCriteria20=Criteria.None;
		string strCriteriaText20="";
		
		bool bCriteriaChecked21=false;
		bool bCriteriaAnd21=true;
		Criteria nCriteria21=Criteria.None;
		string strCriteriaText21="";
		
		bool bCriteriaChecked22=false;
		bool bCriteriaAnd22=true;
		Criteria nCriteria22=Criteria.None;
		string strCriteriaText22="";
		
		Criteria nCriteria30= Criteria.None;
		string strCriteriaText30="";
		
		bool bCriteriaChecked31=false;
		bool bCriteriaAnd31=true;
		Criteria nCriteria31=Criteria.None;
		string strCriteriaText31="";
		
		bool bCriteriaChecked32=false;
		bool bCriteriaAnd32=true;
		Criteria nCriteria32=Criteria.None;
		string strCriteriaText32="";
		
		Criteria nCriteria40=Criteria.None;
		string strCriteriaText40="";
		
		bool bCriteriaChecked41=false;
		bool bCriteriaAnd41=true;
		Criteria nCriteria41=Criteria.None;
		string strCriteriaText41="";
		
		bool bCriteriaChecked42=false;
		bool bCriteriaAnd42=true;
		Criteria nCriteria42=Criteria.None;
		string strCriteriaText42="";

		//C. Others
		private bool bExcludeThisWorkbook=true;
		/// <summary>
		/// Starts true to match chkIgnoreCase, which the designer creates ticked.
		/// </summary>
		private bool bIgnoreCase=true;

		//D-1. Copy or Move
		private FileAction nAction=FileAction.ListFiles;

		//D-2. Move
		private string strDestination="";

		//D-3. Open
		private OpenAction openAction=OpenAction.KeepOpen;

		//D-5. Merge
		OpenAction mergeAction=OpenAction.KeepOpen;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; field state and combo selections are set up by Init.
		/// </summary>
		public FrmFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Restores the localized texts, then resets the options from the controls. Setting Text or
		/// SelectedIndex on a control fires its handler, so several of these lines also refresh the
		/// preview as they go.
		/// </summary>
		public void Init(string defaultFolder="")
		{
			// Must come first. ReApplyResources clears and refills every combo's Items, which
			// drops any selection, so indexes set before it would be lost.
			ReApplyResources();
			strDefaultFolder=defaultFolder;
			strFolderName=strDefaultFolder;
			// Fires TxtFolder_TextChanged, which replaces an empty default folder with the
			// ThisWorkbook.Path marker; the read of txtFolder just below then picks that up.
			txtFolder.Text=strFolderName;
			
			// Same normalising as TxtSubName_TextChanged: trimmed, with every space removed, so "
			// Copy Files " becomes "CopyFiles".
			strSubName=txtSubName.Text.Trim().Replace(" ","");

			strFolderName=txtFolder.Text.Trim();
			bIncludeSubFolders=chkSubFolders.Checked;

			// Selecting index 0 fires CbxAction_SelectedIndexChanged, which picks the matching
			// action tab, sizes it and sets lblComment.
			cbxAction.SelectedIndex=0;

			//Others
			bExcludeThisWorkbook=chkExcludeThisWorkbook.Checked;
			bIgnoreCase = chkIgnoreCase.Checked;
			
			
			// The cast relies on the combo items following FileAction's order.
			nAction=(FileAction)cbxAction.SelectedIndex;
			
			// Each row starts at index 0. The SelectedIndexChanged handlers also enable or disable
			// the row's text box from the resulting Criteria value.
			cbxCriteriaItem10.SelectedIndex=0;
			cbxCriteriaItem11.SelectedIndex=0;
			cbxCriteriaItem12.SelectedIndex=0;
			txtCriteriaText10.Text="";
			txtCriteriaText11.Text="";
			txtCriteriaText12.Text="";
			nCriteria10=(Criteria)cbxCriteriaItem10.SelectedIndex;
			// The text boxes were just emptied, so the stored texts start empty too.
			strCriteriaText10=txtCriteriaText10.Text.Trim();
			
			// Check boxes and radios are not reset here. The flags are read from whatever state
			// the controls already have, which is the designer default on first use.
			bCriteriaChecked11=chkCriteria11.Checked;
			bCriteriaAnd11=radCriteriaAnd11.Checked;
			nCriteria11=(Criteria)cbxCriteriaItem11.SelectedIndex;
			strCriteriaText11=txtCriteriaText11.Text.Trim();
			
			bCriteriaChecked12=chkCriteria12.Checked;
			bCriteriaAnd12=radCriteriaAnd12.Checked;
			nCriteria12=(Criteria)cbxCriteriaItem12.SelectedIndex;
			strCriteriaText12=txtCriteriaText12.Text.Trim();
			
			// Row panels follow their check boxes, so rows that are not ticked cannot be edited.
			pnlCriteria11.Enabled=bCriteriaChecked11;
			pnlCriteria12.Enabled=bCriteriaChecked12;
			
			
			cbxCriteriaItem20.SelectedIndex=0;
			cbxCriteriaItem21.SelectedIndex=0;
			cbxCriteriaItem22.SelectedIndex=0;
			nCriteria20=(Criteria)cbxCriteriaItem20.SelectedIndex;
			strCriteriaText20=txtCriteriaText20.Text.Trim();
			
			bCriteriaChecked21=chkCriteria21.Checked;
			bCriteriaAnd21=radCriteriaAnd21.Checked;
			nCriteria21=(Criteria)cbxCriteriaItem21.SelectedIndex;
			strCriteriaText21=txtCriteriaText21.Text.Trim();
			
			bCriteriaChecked22=chkCriteria22.Checked;
			bCriteriaAnd22=chkCriteria22.Checked;
			nCriteria22=(Criteria)cbxCriteriaItem22.SelectedIndex;
			strCriteriaText22=txtCriteriaText22.Text.Trim();
			
			pnlCriteria21.Enabled=bCriteriaChecked11;
			pnlCriteria22.Enabled=bCriteriaChecked12;
			
			
			cbxCriteriaItem30.SelectedIndex=0;
			cbxCriteriaItem31.SelectedIndex=0;
			cbxCriteriaItem32.SelectedIndex=0;
			nCriteria30=(Criteria)cbxCriteriaItem30.SelectedIndex;
			strCriteriaText30=txtCriteriaText30.Text.Trim();
			
			bCriteriaChecked31=chkCriteria31.Checked;
			bCriteriaAnd31=radCriteriaAnd31.Checked;
			nCriteria31=(Criteria)cbxCriteriaItem31.SelectedIndex;
			strCriteriaText31=txtCriteriaText31.Text.Trim();
			
			bCriteriaChecked32=chkCriteria32.Checked;
			bCriteriaAnd32=chkCriteria32.Checked;
			nCriteria32=(Criteria)cbxCriteriaItem32.SelectedIndex;
			strCriteriaText32=txtCriteriaText32.Text.Trim();
			
			pnlCriteria31.Enabled=bCriteriaChecked31;
			pnlCriteria32.Enabled=bCriteriaChecked32;

			
			cbxCriteriaItem40.SelectedIndex=0;
			cbxCriteriaItem41.SelectedIndex=0;
			cbxCriteriaItem42.SelectedIndex=0;
			nCriteria40=(Criteria)cbxCriteriaItem40.SelectedIndex;
			strCriteriaText40=txtCriteriaText40.Text.Trim();
			
			bCriteriaChecked41=chkCriteria41.Checked;
			bCriteriaAnd41=radCriteriaAnd41.Checked;
			nCriteria41=(Criteria)cbxCriteriaItem41.SelectedIndex;
			strCriteriaText41=txtCriteriaText41.Text.Trim();
			
			bCriteriaChecked42=chkCriteria42.Checked;
			bCriteriaAnd42=chkCriteria12.Checked;
			nCriteria42=(Criteria)cbxCriteriaItem42.SelectedIndex;
			strCriteriaText42=txtCriteriaText42.Text.Trim();
			
			pnlCriteria41.Enabled=bCriteriaChecked41;
			pnlCriteria42.Enabled=bCriteriaChecked42;


			txtSheetName.Text="ActiveSheet";
			txtRange.Text="B2";
			txtFromSheet.Text="ActiveSheet";
			txtToSheet.Text="ActiveSheet";

			// Only group 1 is offered. The group check boxes are hidden and tabs 2–4 removed, so
			// chkCriteria2–4 stay unticked and AddProcessMainCode emits no If for those groups.
			chkCriteria1.Visible=false;
			chkCriteria2.Visible=false;
			chkCriteria3.Visible=false;
			chkCriteria4.Visible=false;
			tcCriteria.TabPages.Remove(tpCriteria2);
			tcCriteria.TabPages.Remove(tpCriteria3);
			tcCriteria.TabPages.Remove(tpCriteria4);

			// Fires CbxFileCriteria_SelectedIndexChanged, which sets fileCriteria from index 3 and
			// refreshes the preview.
			cbxFileCriteria.SelectedIndex=3;
			// Overrides the resource texts that ReApplyResources applied, for the one remaining
			// page and its group box.
			tpCriteria1.Text="Criteria";
			gbxCriteria1.Text="Enter Criteria";
		}

		/// <summary>
		/// Reloads control texts and layout from the form's resources, using the same calls
		/// InitializeComponent makes. ApplyResources picks up the UI culture current at call time.
		/// Each combo's Items are cleared before AddRange so items are not added twice. Clearing
		/// also leaves the combos with no selection, which Init then restores.
		/// </summary>
		public void ReApplyResources()
		{
			//A. Main
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFile));
        
			//Sub Name
			resources.ApplyResources(this.lblSubName, "lblSubName");
			//Folder Path
			resources.ApplyResources(this.lblFolderName, "lblFolderName");
			//B. Include subfolders
			resources.ApplyResources(this.chkSubFolders, "chkSubFolders");
			resources.ApplyResources(this.txtSubName, "txtSubName");
			resources.ApplyResources(this.txtFolder, "txtFolder");
			resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");

			//C. Main Side
			resources.ApplyResources(this.gbxMain, "gbxMain");


			//D. Criteria

			//0. IgnoreCase
			resources.ApplyResources(this.chkIgnoreCase, "chkIgnoreCase");

			//1. Criteria Tab
			resources.ApplyResources(this.chkCriteria3, "chkCriteria3");
			resources.ApplyResources(this.chkCriteria2, "chkCriteria2");
			resources.ApplyResources(this.chkCriteria4, "chkCriteria4");
			resources.ApplyResources(this.chkCriteria1, "chkCriteria1");

			resources.ApplyResources(this.lblComment, "lblComment");

			//Tabs
			resources.ApplyResources(this.tcCriteria,"tcCriteria");
			// Tab and group texts. Init later overrides the titles of tpCriteria1 and
			// gbxCriteria1.
			resources.ApplyResources(this.tpCriteria1, "tpCriteria1");
			resources.ApplyResources(this.gbxCriteria1, "gbxCriteria1");
			resources.ApplyResources(this.pnlCriteria12, "pnlCriteria12");
			resources.ApplyResources(this.radCriteriaOr12, "radCriteriaOr12");
			resources.ApplyResources(this.radCriteriaAnd12, "radCriteriaAnd12");
			resources.ApplyResources(this.txtCriteriaText12, "txtCriteriaText12");
			// Nine items per criteria combo. Their position is what gets cast to Criteria, so the
			// resource order must match the enum.
			this.cbxCriteriaItem12.Items.Clear();
			this.cbxCriteriaItem12.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem12.Items"),
            resources.GetString("cbxCriteriaItem12.Items1"),
            resources.GetString("cbxCriteriaItem12.Items2"),
            resources.GetString("cbxCriteriaItem12.Items3"),
            resources.GetString("cbxCriteriaItem12.Items4"),
            resources.GetString("cbxCriteriaItem12.Items5"),
            resources.GetString("cbxCriteriaItem12.Items6"),
            resources.GetString("cbxCriteriaItem12.Items7"),
            resources.GetString("cbxCriteriaItem12.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem12, "cbxCriteriaItem12");
			resources.ApplyResources(this.pnlCriteria11, "pnlCriteria11");
			resources.ApplyResources(this.radCriteriaOr11, "radCriteriaOr11");
			resources.ApplyResources(this.radCriteriaAnd11, "radCriteriaAnd11");
			resources.ApplyResources(this.txtCriteriaText11, "txtCriteriaText11");
			this.cbxCriteriaItem11.Items.Clear();
			this.cbxCriteriaItem11.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem11.Items"),
            resources.GetString("cbxCriteriaItem11.Items1"),
            resources.GetString("cbxCriteriaItem11.Items2"),
            resources.GetString("cbxCriteriaItem11.Items3"),
            resources.GetString("cbxCriteriaItem11.Items4"),
            resources.GetString("cbxCriteriaItem11.Items5"),
            resources.GetString("cbxCriteriaItem11.Items6"),
            resources.GetString("cbxCriteriaItem11.Items7"),
            resources.GetString("cbxCriteriaItem11.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem11, "cbxCriteriaItem11");
			resources.ApplyResources(this.chkCriteria12, "chkCriteria12");
			resources.ApplyResources(this.chkCriteria11, "chkCriteria11");
			resources.ApplyResources(this.textBox3, "textBox3");
			resources.ApplyResources(this.textBox2, "textBox2");
			resources.ApplyResources(this.cbxCriteriaItem10, "cbxCriteriaItem10");
			this.cbxCriteriaItem10.Items.Clear();
			this.cbxCriteriaItem10.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem10.Items"),
            resources.GetString("cbxCriteriaItem10.Items1"),
            resources.GetString("cbxCriteriaItem10.Items2"),
            resources.GetString("cbxCriteriaItem10.Items3"),
            resources.GetString("cbxCriteriaItem10.Items4"),
            resources.GetString("cbxCriteriaItem10.Items5"),
            resources.GetString("cbxCriteriaItem10.Items6"),
            resources.GetString("cbxCriteriaItem10.Items7"),
            resources.GetString("cbxCriteriaItem10.Items8")});
			resources.ApplyResources(this.txtCriteriaText10, "txtCriteriaText10");
			resources.ApplyResources(this.tpCriteria2, "tpCriteria2");
			resources.ApplyResources(this.gbxCriteria2, "gbxCriteria2");
			resources.ApplyResources(this.pnlCriteria22, "pnlCriteria22");
			resources.ApplyResources(this.radCriteriaOr22, "radCriteriaOr22");
			resources.ApplyResources(this.radCriteriaAnd22, "radCriteriaAnd22");
			resources.ApplyResources(this.txtCriteriaText22, "txtCriteriaText22");
			this.cbxCriteriaItem22.Items.Clear();
			this.cbxCriteriaItem22.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem22.Items"),
            resources.GetString("cbxCriteriaItem22.Items1"),
            resources.GetString("cbxCriteriaItem22.Items2"),
            resources.GetString("cbxCriteriaItem22.Items3"),
            resources.GetString("cbxCriteriaItem22.Items4"),
            resources.GetString("cbxCriteriaItem22.Items5"),
            resources.GetString("cbxCriteriaItem22.Items6"),
            resources.GetString("cbxCriteriaItem22.Items7"),
            resources.GetString("cbxCriteriaItem22.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem22, "cbxCriteriaItem22");
			resources.ApplyResources(this.pnlCriteria21, "pnlCriteria21");
			resources.ApplyResources(this.radCriteriaOr21, "radCriteriaOr21");
			resources.ApplyResources(this.radCriteriaAnd21, "radCriteriaAnd21");
			resources.ApplyResources(this.txtCriteriaText21, "txtCriteriaText21");
			this.cbxCriteriaItem21.Items.Clear();
			this.cbxCriteriaItem21.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem21.Items"),
            resources.GetString("cbxCriteriaItem21.Items1"),
            resources.GetString("cbxCriteriaItem21.Items2"),
            resources.GetString("cbxCriteriaItem21.Items3"),
            resources.GetString("cbxCriteriaItem21.Items4"),
            resources.GetString("cbxCriteriaItem21.Items5"),
            resources.GetString("cbxCriteriaItem21.Items6"),
            resources.GetString("cbxCriteriaItem21.Items7"),
            resources.GetString("cbxCriteriaItem21.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem21, "cbxCriteriaItem21");
			resources.ApplyResources(this.chkCriteria22, "chkCriteria22");
			resources.ApplyResources(this.chkCriteria21, "chkCriteria21");
			resources.ApplyResources(this.textBox5, "textBox5");
			resources.ApplyResources(this.textBox6, "textBox6");
			this.cbxCriteriaItem20.Items.Clear();
			this.cbxCriteriaItem20.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem20.Items"),
            resources.GetString("cbxCriteriaItem20.Items1"),
            resources.GetString("cbxCriteriaItem20.Items2"),
            resources.GetString("cbxCriteriaItem20.Items3"),
            resources.GetString("cbxCriteriaItem20.Items4"),
            resources.GetString("cbxCriteriaItem20.Items5"),
            resources.GetString("cbxCriteriaItem20.Items6"),
            resources.GetString("cbxCriteriaItem20.Items7"),
            resources.GetString("cbxCriteriaItem20.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem20, "cbxCriteriaItem20");
			resources.ApplyResources(this.txtCriteriaText20, "txtCriteriaText20");
			resources.ApplyResources(this.tpCriteria3, "tpCriteria3");
			resources.ApplyResources(this.gbxCriteria3, "gbxCriteria3");
			resources.ApplyResources(this.pnlCriteria32, "pnlCriteria32");
			resources.ApplyResources(this.radCriteriaOr32, "radCriteriaOr32");
			resources.ApplyResources(this.radCriteriaAnd32, "radCriteriaAnd32");
			resources.ApplyResources(this.txtCriteriaText32, "txtCriteriaText32");
			this.cbxCriteriaItem32.Items.Clear();
			this.cbxCriteriaItem32.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem32.Items"),
            resources.GetString("cbxCriteriaItem32.Items1"),
            resources.GetString("cbxCriteriaItem32.Items2"),
            resources.GetString("cbxCriteriaItem32.Items3"),
            resources.GetString("cbxCriteriaItem32.Items4"),
            resources.GetString("cbxCriteriaItem32.Items5"),
            resources.GetString("cbxCriteriaItem32.Items6"),
            resources.GetString("cbxCriteriaItem32.Items7"),
            resources.GetString("cbxCriteriaItem32.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem32, "cbxCriteriaItem32");
			resources.ApplyResources(this.pnlCriteria31, "pnlCriteria31");
			resources.ApplyResources(this.radCriteriaOr31, "radCriteriaOr31");
			resources.ApplyResources(this.radCriteriaAnd31, "radCriteriaAnd31");
			resources.ApplyResources(this.txtCriteriaText31, "txtCriteriaText31");
			this.cbxCriteriaItem31.Items.Clear();
			this.cbxCriteriaItem31.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem31.Items"),
            resources.GetString("cbxCriteriaItem31.Items1"),
            resources.GetString("cbxCriteriaItem31.Items2"),
            resources.GetString("cbxCriteriaItem31.Items3"),
            resources.GetString("cbxCriteriaItem31.Items4"),
            resources.GetString("cbxCriteriaItem31.Items5"),
            resources.GetString("cbxCriteriaItem31.Items6"),
            resources.GetString("cbxCriteriaItem31.Items7"),
            resources.GetString("cbxCriteriaItem31.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem31, "cbxCriteriaItem31");
			resources.ApplyResources(this.chkCriteria32, "chkCriteria32");
			resources.ApplyResources(this.chkCriteria31, "chkCriteria31");
			resources.ApplyResources(this.textBox10, "textBox10");
			resources.ApplyResources(this.textBox11, "textBox11");
			this.cbxCriteriaItem30.Items.Clear();
			this.cbxCriteriaItem30.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem30.Items"),
            resources.GetString("cbxCriteriaItem30.Items1"),
            resources.GetString("cbxCriteriaItem30.Items2"),
            resources.GetString("cbxCriteriaItem30.Items3"),
            resources.GetString("cbxCriteriaItem30.Items4"),
            resources.GetString("cbxCriteriaItem30.Items5"),
            resources.GetString("cbxCriteriaItem30.Items6"),
            resources.GetString("cbxCriteriaItem30.Items7"),
            resources.GetString("cbxCriteriaItem30.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem30, "cbxCriteriaItem30");
			resources.ApplyResources(this.txtCriteriaText30, "txtCriteriaText30");
			resources.ApplyResources(this.tpCriteria4, "tpCriteria4");
			resources.ApplyResources(this.gbxCriteria4, "gbxCriteria4");
			resources.ApplyResources(this.pnlCriteria42, "pnlCriteria42");
			resources.ApplyResources(this.radCriteriaOr42, "radCriteriaOr42");
			resources.ApplyResources(this.radCriteriaAnd42, "radCriteriaAnd42");
			resources.ApplyResources(this.txtCriteriaText42, "txtCriteriaText42");
			this.cbxCriteriaItem42.Items.Clear();
			this.cbxCriteriaItem42.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem42.Items"),
            resources.GetString("cbxCriteriaItem42.Items1"),
            resources.GetString("cbxCriteriaItem42.Items2"),
            resources.GetString("cbxCriteriaItem42.Items3"),
            resources.GetString("cbxCriteriaItem42.Items4"),
            resources.GetString("cbxCriteriaItem42.Items5"),
            resources.GetString("cbxCriteriaItem42.Items6"),
            resources.GetString("cbxCriteriaItem42.Items7"),
            resources.GetString("cbxCriteriaItem42.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem42, "cbxCriteriaItem42");
			resources.ApplyResources(this.pnlCriteria41, "pnlCriteria41");
			resources.ApplyResources(this.radCriteriaOr41, "radCriteriaOr41");
			resources.ApplyResources(this.radCriteriaAnd41, "radCriteriaAnd41");
			resources.ApplyResources(this.txtCriteriaText41, "txtCriteriaText41");
			this.cbxCriteriaItem41.Items.Clear();
			this.cbxCriteriaItem41.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem41.Items"),
            resources.GetString("cbxCriteriaItem41.Items1"),
            resources.GetString("cbxCriteriaItem41.Items2"),
            resources.GetString("cbxCriteriaItem41.Items3"),
            resources.GetString("cbxCriteriaItem41.Items4"),
            resources.GetString("cbxCriteriaItem41.Items5"),
            resources.GetString("cbxCriteriaItem41.Items6"),
            resources.GetString("cbxCriteriaItem41.Items7"),
            resources.GetString("cbxCriteriaItem41.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem41, "cbxCriteriaItem41");
			resources.ApplyResources(this.chkCriteria42, "chkCriteria42");
			resources.ApplyResources(this.chkCriteria41, "chkCriteria41");
			resources.ApplyResources(this.textBox15, "textBox15");
			resources.ApplyResources(this.textBox16, "textBox16");
			this.cbxCriteriaItem40.Items.Clear();
			this.cbxCriteriaItem40.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem40.Items"),
            resources.GetString("cbxCriteriaItem40.Items1"),
            resources.GetString("cbxCriteriaItem40.Items2"),
            resources.GetString("cbxCriteriaItem40.Items3"),
            resources.GetString("cbxCriteriaItem40.Items4"),
            resources.GetString("cbxCriteriaItem40.Items5"),
            resources.GetString("cbxCriteriaItem40.Items6"),
            resources.GetString("cbxCriteriaItem40.Items7"),
            resources.GetString("cbxCriteriaItem40.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem40, "cbxCriteriaItem40");
			resources.ApplyResources(this.txtCriteriaText40, "txtCriteriaText40");

			//Action
			resources.ApplyResources(this.tabForAction, "tabForAction");
			resources.ApplyResources(this.tabPage5, "tabPage5");
			resources.ApplyResources(this.label3, "label3");
			resources.ApplyResources(this.txtDestination, "txtDestination");
			resources.ApplyResources(this.btnDestinationFolder, "btnDestinationFolder");
			resources.ApplyResources(this.tabPage6, "tabPage6");
			resources.ApplyResources(this.btnCloseWithoutSaving, "btnCloseWithoutSaving");
			resources.ApplyResources(this.btnCloseAndSave, "btnCloseAndSave");
			resources.ApplyResources(this.btnKeepOpen, "btnKeepOpen");
			resources.ApplyResources(this.tabPage7, "tabPage7");
			resources.ApplyResources(this.txtRange, "txtRange");
			resources.ApplyResources(this.label6, "label6");
			resources.ApplyResources(this.txtSheetName, "txtSheetName");
			resources.ApplyResources(this.label5, "label5");
			resources.ApplyResources(this.tabPage8, "tabPage8");
			resources.ApplyResources(this.btnCloseWithoutSavingM, "btnCloseWithoutSavingM");
			resources.ApplyResources(this.btnCloseAndSaveM, "btnCloseAndSaveM");
			resources.ApplyResources(this.btnKeepOpenM, "btnKeepOpenM");
			resources.ApplyResources(this.label9, "label9");
			resources.ApplyResources(this.txtToSheet, "txtToSheet");
			resources.ApplyResources(this.label7, "label7");
			resources.ApplyResources(this.txtFromSheet, "txtFromSheet");
			resources.ApplyResources(this.label8, "label8");

			//"Others"
			resources.ApplyResources(this.lblChooseAction, "lblChooseAction");
			resources.ApplyResources(this.chkExcludeThisWorkbook, "chkExcludeThisWorkbook");
			this.cbxAction.Items.Clear();
			// Seven actions, cast by index to FileAction in Init and in
			// CbxAction_SelectedIndexChanged.
			this.cbxAction.Items.AddRange(new object[] {
            resources.GetString("cbxAction.Items"),
            resources.GetString("cbxAction.Items1"),
            resources.GetString("cbxAction.Items2"),
            resources.GetString("cbxAction.Items3"),
            resources.GetString("cbxAction.Items4"),
            resources.GetString("cbxAction.Items5"),
            resources.GetString("cbxAction.Items6")});
			resources.ApplyResources(this.cbxAction, "cbxAction");

			//Bottoms
			resources.ApplyResources(this.btnInsert, "btnInsert");
			resources.ApplyResources(this.btnClose, "btnClose");
			resources.ApplyResources(this.btnCopy, "btnCopy");

			//B. Sub Condition
			resources.ApplyResources(this.lblFiles, "lblFiles");
			this.cbxFileCriteria.Items.Clear();
			// Four file filters, cast by index to FileCriteria.
			this.cbxFileCriteria.Items.AddRange(new object[] {
            resources.GetString("cbxFileCriteria.Items"),
            resources.GetString("cbxFileCriteria.Items1"),
            resources.GetString("cbxFileCriteria.Items2"),
            resources.GetString("cbxFileCriteria.Items3")});
			resources.ApplyResources(this.cbxFileCriteria, "cbxFileCriteria");
			resources.ApplyResources(this.label11, "label11");

			//Check Preview
			resources.ApplyResources(this.panel1, "panel1");
			resources.ApplyResources(this.chkShowCodePreview, "chkShowCodePreview");

			resources.ApplyResources(this.panel2, "panel2");

			resources.ApplyResources(this.panel3, "panel3");
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			resources.ApplyResources(this.panel4, "panel4");
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			resources.ApplyResources(this.panel5, "panel5");

			//Preview
			resources.ApplyResources(this.gbxCodeViewer, "gbxCodeViewer");
			resources.ApplyResources(this.txtCode, "txtCode");


			//Form
			resources.ApplyResources(this, "$this");
		}
		/// <summary>
		/// Stores the host connection and pane, restores the saved position through Connect, and
		/// shows the form without blocking. The form is owned by the host's main window, so it
		/// stays above that window.
		/// </summary>
		public void ShowModeless(Connect cnt, CodePane pane)
		{
			connect=cnt;
			this.pane=pane;
			connect.RestoreFormLocation(this);
			IWin32Window wnd=connect.GetMainWindowHandle();
			this.Show(wnd);
		}

		#region Folder Selection
		/// <summary>
		/// Opens a folder picker that starts at the current source folder. On OK, a trailing
		/// backslash is added, so D:\Reports becomes D:\Reports\. The result is then written to
		/// txtFolder, whose TextChanged handler stores the trimmed text and refreshes the preview.
		/// </summary>
		private void BtnSelectFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDlg=new FolderBrowserDialog();
			folderDlg.Description=Resources.Please_select_a_folder;
			folderDlg.SelectedPath=Folder;
			folderDlg.ShowNewFolderButton=false;
			if (folderDlg.ShowDialog()==DialogResult.OK)
			{
				strFolderName=folderDlg.SelectedPath;
				// A drive root such as D:\ already ends in a backslash, so none is added.
				if (strFolderName.Substring(strFolderName.Length-1)!="\\")
				{
					strFolderName+="\\";
				}
				txtFolder.Text=strFolderName;
			}
		}
		/// <summary>
		/// Same as BtnSelectFolder_Click but fills the copy or move destination. The picker starts
		/// at the source folder, not at the current destination.
		/// </summary>
		private void BtnDestinationFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderDlg=new FolderBrowserDialog();
			folderDlg.Description=Resources.Please_select_a_folder;
			folderDlg.SelectedPath=Folder;
			folderDlg.ShowNewFolderButton=false;
			if (folderDlg.ShowDialog()==DialogResult.OK)
			{
				strDestination=folderDlg.SelectedPath;
				if (strDestination.Substring(strDestination.Length-1)!="\\")
				{
					strDestination+="\\";
				}
				txtDestination.Text=strDestination;
			}
		}

		#endregion
		#region Criteria
		/// <summary>
		/// Turns one condition into a VBA boolean expression on the variable strVar, padded with a
		/// space on each side so callers can place it between If, And, Or and Then. The first
		/// switch adds Like wildcards and the second picks the operator. Example: BeginsWith,
		/// "Report", "strFileName" gives " (strFileName Like" plus the quoted pattern Report* and
		/// ") ". Criteria.None, or any value neither switch names, yields an empty string, which
		/// callers treat as no condition.
		/// </summary>
		private string MakeSubCrtCode(Criteria crt, string strCrt, string strVar)
		{
			string strResult="";
			switch(crt)
			{
				case Criteria.BeginsWith:
				case Criteria.DoesNotBeginWith:
					// Equals and DoesNotEqual get no wildcards, so they compare the whole file
					// name. Any * or ? the user types is kept as a pattern character.
					strCrt=strCrt+"*";
					break;
				case Criteria.EndsWith:
				case Criteria.DoesNotEndWith:
					strCrt="*"+strCrt;
					break;
				case Criteria.Contains:
				case Criteria.DoesNotContain:
					strCrt="*"+strCrt+"*";
					break;
			}
			switch(crt)
			{
				case Criteria.BeginsWith:
				case Criteria.EndsWith:
				case Criteria.Contains:
					strResult=" ("+strVar+" Like "+strCrt.PutQuote()+") ";
					break;
				case Criteria.DoesNotBeginWith:
				case Criteria.DoesNotEndWith:
				case Criteria.DoesNotContain:
					// Not applies to the whole Like test because VBA evaluates comparison
					// operators, Like included, before Not.
					strResult=" (Not "+strVar+" Like "+strCrt.PutQuote()+") ";
					break;
				case Criteria.Equals:
					strResult=" ("+strVar+" = "+strCrt.PutQuote()+") ";
					break;
				case Criteria.DoesNotEqual:
					strResult=" ("+strVar+" <> "+strCrt.PutQuote()+") ";
					break;
			}
			return strResult;
		}

		/// <summary>
		/// Joins a group's base row and up to two extra rows into one expression, left to right,
		/// without extra parentheses. VBA precedence therefore decides the grouping, with And
		/// before Or, so A Or B And C reads as A Or (B And C). Example: base BeginsWith "Q" plus a
		/// ticked And row EndsWith ".xlsx" gives the two Like tests joined by And.
		/// </summary>
		string MakeFullCrtCode(
			Criteria nCriteria0, Criteria nCriteria1, Criteria nCriteria2,
			string strCriteriaText0, string strCriteriaText1, string strCriteriaText2,
			bool bCriteriaChecked1, bool bCriteriaChecked2,
			bool bCriteriaAnd1, bool bCriteriaAnd2)
		{
			string strResult="";
		
			// All three rows are built even when they are not ticked; the checked flags below
			// decide which ones are used.
			string strSubCode0=MakeSubCrtCode(nCriteria0,strCriteriaText0,"strFileName");
			string strSubCode1=MakeSubCrtCode(nCriteria1,strCriteriaText1,"strFileName");
			string strSubCode2=MakeSubCrtCode(nCriteria2,strCriteriaText2,"strFileName");

			strResult=strSubCode0;
			if (bCriteriaChecked1)
			{
				// An empty result so far means the base row was None, so the extra row takes its
				// place.
				if (strResult=="")
				{
					strResult=strSubCode1;
				}
				else
				{
					if (bCriteriaAnd1)
					{
						// With And, an empty row adds nothing and the result stays as it was.
						if (strSubCode1!="") strResult = strResult +"And"+ strSubCode1;
					}
					else
					{
						// With Or, an empty row clears the whole expression, so no If is emitted
						// for the group and every file passes it.
						if (strSubCode1=="") strResult = "";
						else strResult = strResult + "Or" + strSubCode1;
					}
				}
			}
			// Row 2 is joined onto whatever rows 0 and 1 produced, by the same rules.
			if (bCriteriaChecked2)
			{
				if (strResult=="")
				{
					strResult=strSubCode2;
				}
				else
				{
					if (bCriteriaAnd2)
					{
						if (strSubCode2!="") strResult = strResult + "And" + strSubCode2;
					}
					else
					{
						if (strSubCode2=="") strResult = "";
						else strResult = strResult +"Or"+ strSubCode2;
					}
				}
			}
			return strResult;
		}

		
		#endregion

		#region GenerateCode

		/// <summary>
		/// Builds a VBA Set statement for a worksheet variable. The text ActiveSheet (any case,
		/// surrounding blanks ignored) means the active sheet; any other text is used as a sheet
		/// name. An empty strWorkBook refers to the active sheet or to ThisWorkbook; otherwise the
		/// workbook variable is put in front. Example: ("wsFrom", "wbFrom", "Data") gives Set
		/// wsFrom = wbFrom.Sheets("Data").
		/// </summary>
		string MakeSheetCode(string strSheetVariableName, string strWorkBook, string strSheetName)
		{
			if (strSheetName.Trim().ToLower()=="activesheet")
			{
				if (strWorkBook=="")
					return "Set "+ strSheetVariableName + " = ActiveSheet";
				else
					return "Set "+ strSheetVariableName + " = " + strWorkBook + ".ActiveSheet";
			}
			else
			{
				if (strWorkBook=="")
					return "Set "+ strSheetVariableName+" = ThisWorkbook.Sheets("+strSheetName.PutQuote()+")";
				else
					return "Set "+ strSheetVariableName+" = " + strWorkBook + ".Sheets("+strSheetName.PutQuote()+")";
			}
		}

		/// <summary>
		/// Opens the macro: the Sub line with strSubName, an emsg variable for the final message,
		/// an error jump to endmacro, and four Application switches that AddLastCode turns back on.
		/// </summary>
		private void AddPrevCode()
		{
			strCode=strCode.AddCode("Sub "+ strSubName+"()",0);

			strCode=strCode.AddCode("Dim emsg As String",4);
			strCode=strCode.AddCode("On Error GoTo endmacro",4);
			// These switches come after the On Error line, so any later run-time error jumps to
			// endmacro, where they are restored.
			strCode=strCode.AddCode("Application.ScreenUpdating = False",4);
			strCode=strCode.AddCode("Application.Calculation = xlManual",4);
			strCode=strCode.AddCode("Application.DisplayAlerts = False",4);
			strCode=strCode.AddCode("Application.EnableEvents = False",4,2);
		}

		/// <summary>
		/// Closes the macro. emsg gets the success text only on the straight path; an error jumps
		/// to endmacro past that line, so emsg is still empty there. Either way the settings are
		/// restored and emsg is shown before End Sub.
		/// </summary>
		private void AddLastCode()
		{
			strCode=strCode.AddCode("emsg = "+"SUCCESS! All Files processed successfully.".PutQuote(),4,2);
			// Written at indent 0; this is the target of the On Error GoTo that AddPrevCode
			// writes.
			strCode=strCode.AddCode("endmacro:",0);
			strCode=strCode.AddCode("Application.ScreenUpdating = True",4);
			strCode=strCode.AddCode("Application.Calculation = xlAutomatic",4);
			strCode=strCode.AddCode("Application.DisplayAlerts = True",4);
			strCode=strCode.AddCode("Application.EnableEvents = True",4);

			strCode=strCode.AddCode("MsgBox emsg",4);
			strCode=strCode.AddCode("End Sub",0);
		}

		/// <summary>
		/// Emits the declarations and set-up that the file loop relies on: strPath first, then the
		/// variables each action needs, then the file pattern in strFileCriteria. It also appends a
		/// backslash to strFolderName itself, so generating changes that field.
		/// </summary>
		private void AddProcessPrevCode()
		{
			strCode=strCode.AddCode("'Define Path");
			strCode=strCode.AddCode("Dim strPath As String, strFileName As String",4);
			//path
			if (strFolderName.Trim().ToLower()==strThisWorkBookPath.ToLower())
			{
				strCode=strCode.AddCode("strPath = ThisWorkbook.Path + "+"\\".PutQuote()+" 'Path must end in \\",4,2);
			}
			else
			{
				// Substring throws on an empty folder, and GenerateCode's catch then shows its
				// message and returns false. Otherwise D:\In becomes D:\In\, so strPath + pattern
				// forms a valid Dir argument.
				if (strFolderName.Substring(strFolderName.Length-1)!="\\") strFolderName+="\\";
				strCode=strCode.AddCode("strPath = "+strFolderName.PutQuote()+" 'Path must end in \\",4,2);
			}
		
			// Each action's set-up is declared only when its loop body needs it; Delete and Open
			// need none here.
			switch(nAction)
			{
				case FileAction.MoveFiles:
				case FileAction.CopyFiles:
					strCode=strCode.AddCode("'Define Destination Path");
					strCode=strCode.AddCode("Dim strDestination As String",4);
					// A non-empty strDestination already ends in a backslash (see
					// TxtDestination_TextChanged), which FileCopy's strDestination + strFileName
					// relies on.
					strCode=strCode.AddCode("strDestination = "+ strDestination.PutQuote(),4,2);
					break;
				case FileAction.ListFiles:
					strCode=strCode.AddCode("'Define Output Range");
					strCode =strCode.AddCode("Dim wsOutput As Worksheet, rngOutput As Range, nRowOffset As Long");
					// The output sheet comes from txtSheetName with no workbook prefix, so
					// ActiveSheet means whichever sheet is active when the macro starts.
					strCode=strCode.AddCode(MakeSheetCode("wsOutput","",txtSheetName.Text));
					strCode=strCode.AddCode("Set rngOutput = wsOutput.Range("+txtRange.Text.PutQuote()+")");
					// nRowOffset counts the listed files; each match writes one row further down
					// from rngOutput.
					strCode=strCode.AddCode("nRowOffset = 0",4,2);
					break;
				case FileAction.MergeFiles:
				case FileAction.MergeFiles_MatchHeaders:
					strCode=strCode.AddCode("'Define Worksheet to merge");
					strCode=strCode.AddCode("Dim wsTo As Worksheet, nRow As Long");
					// wsTo is resolved once, before any source workbook is opened. ActiveSheet
					// here therefore means the sheet that was active when the macro started.
					strCode=strCode.AddCode(MakeSheetCode("wsTo","",txtToSheet.Text));
					// Row 1048576 is the last row of a modern worksheet. End(xlUp) from there
					// gives the lowest used row in column A, and merging starts on the row below it.
					strCode=strCode.AddCode("nRow = wsTo.Range("+"A1048576".PutQuote()+").End(xlUp).Row + 1",4,2);
					break;
				case FileAction.DeleteFiles:
					break;
				case FileAction.OpenFiles:
					break;
			}
			
			strCode=strCode.AddCode("Dim strFileCriteria As String, strFullName As String",4);
			// wb is needed only when the opened workbook is closed again; KeepOpen opens the file
			// without keeping a reference.
			if (nAction==FileAction.OpenFiles && openAction!=OpenAction.KeepOpen)
				strCode=strCode.AddCode("Dim wb As Workbook",4);
			if (nAction==FileAction.MergeFiles || nAction==FileAction.MergeFiles_MatchHeaders)
			{
				strCode=strCode.AddCode("Dim wbFrom As Workbook, wsFrom As Worksheet");
				strCode=strCode.AddCode("Dim strRange As String, rng As Range, rngMerge As Range");
				strCode=strCode.AddCode("Dim maxRow As Long",4,2);
			}
			// Header matching needs column counters and the destination header row up front. On an
			// empty destination sheet the column count becomes 0 and data starts on row 2, leaving
			// the header row for the headers the loop appends.
			if (nAction==FileAction.MergeFiles_MatchHeaders)
			{
				strCode=strCode.AddCode("Dim nColCountTo As Long");
				strCode=strCode.AddCode("Dim nHeaderRowFrom As Long, nColCountFrom As Long");
				strCode=strCode.AddCode("Dim nHeaderRowTo As Long");
				strCode=strCode.AddCode("Dim nColFrom As Long, nColTo As Long");
				strCode=strCode.AddCode("Dim rngHeaderTo As Range");
				strCode=strCode.AddCode("Dim rngHeaderCell As Range");
				strCode=strCode.AddCode("Dim strHeader As String");
				strCode=strCode.AddCode("nColCountTo = wsTo.UsedRange.Columns.Count");
				strCode=strCode.AddCode("nHeaderRowTo = wsTo.UsedRange.Row");
				strCode=strCode.AddCode("If Application.WorksheetFunction.CountA(wsTo.Cells) = 0 Then");
				strCode=strCode.AddCode("nColCountTo = 0");
				strCode=strCode.AddCode("nRow = 2");
				strCode=strCode.AddCode("End If");
			}

			// None, AllFiles and ExcelAndCsvFiles all give Dir the pattern *.*; for Excel plus
			// CSV, the narrowing happens inside the loop in AddProcessMainCode.
			switch(fileCriteria)
			{
				case FileCriteria.None:
					strCode=strCode.AddCode("'File Criteria: All Files");
					strCode=strCode.AddCode("strFileCriteria = "+ "*.*".PutQuote(),4);
					break;
				case FileCriteria.AllFiles:
					strCode=strCode.AddCode("'File Criteria: All Files");
					strCode=strCode.AddCode("strFileCriteria = "+ "*.*".PutQuote(),4);
					break;
				case FileCriteria.ExcelAndCsvFiles:
					strCode=strCode.AddCode("'File Criteria: All Excel + CSV Files");
					strCode=strCode.AddCode("strFileCriteria = "+ "*.*".PutQuote(),4);
					break;
				case FileCriteria.ExcelFiles:
					strCode=strCode.AddCode("'File Criteria: All Excel Files");
					strCode=strCode.AddCode("strFileCriteria = "+ "*.xls?".PutQuote(),4);
					break;
			}


		}

		/// <summary>
		/// Emits the Dir loop over strPath. ns is the starting indent: 4 inside a plain Sub, and 12
		/// when nested in the Do and For loops from AddSubFolderPrevCode. Every If this method
		/// opens raises ns by 4, and every matching End If lowers it again, so the opening and
		/// closing sequences must stay in step. Example at 4 with Excel+CSV and one group: Do at 4,
		/// extension If at 8, criteria If at 12, action at 16, End Ifs at 12 and 8, Loop at 4.
		/// </summary>
		private void AddProcessMainCode(int ns=4)
		{
			// The first Dir call, with path and pattern, starts the listing. The Dir call without
			// arguments at the loop's end returns the next match, or an empty string when none are
			// left, which ends the Do While.
			strCode=strCode.AddCode("strFileName = Dir(strPath + strFileCriteria)",ns,2);
			// Without subfolders a comment line heads the loop; the subfolder walk writes its own
			// heading.
			if (!bIncludeSubFolders)
			{
				strCode=strCode.AddCode("'Loop Through Files in Directoy");
			}
			strCode=strCode.AddCode("Do While strFileName <> "+"".PutQuote(),ns);
			ns=ns+4;
			// Dir accepts only one pattern, so for Excel plus CSV the pattern stays "*.*" and the
			// extensions are tested here with Like, where "?" needs a character: .xls on its own.
			if (fileCriteria==FileCriteria.ExcelAndCsvFiles)
			{
				strCode=strCode.AddCode("If (strFileName Like "+ "*.xls".PutQuote()+ ") Or (strFileName Like "+ "*.xls?".PutQuote()+ ") Or (strFileName Like "+ "*.csv".PutQuote()+") Then",ns);
				ns=ns+4;
			}
			// strFullName is what every action works on. strFileName alone is used for the
			// criteria tests and for the copy target's name.
			strCode=strCode.AddCode("strFullName = strPath + strFileName",ns,2);
			if (bExcludeThisWorkbook)
			{
				strCode=strCode.AddCode("'Skip ThisWorkbook",ns);
				// Skips the workbook that holds the macro by comparing full paths. The jump goes
				// to NextDir, so Dir still moves on to the next file.
				strCode=strCode.AddCode("If (strFullName = ThisWorkbook.path + "+"\\".PutQuote()+" + ThisWorkbook.Name) Then GoTo NextDir",ns,2);
			}
			
	
			string strCriteriaCode0="";
			string strCriteriaCode1="";
			string strCriteriaCode2="";
			string strCriteriaCode3="";
	
			// Group 1 is always evaluated; groups 2–4 only when their group check box is ticked.
			strCriteriaCode0=MakeFullCrtCode(	nCriteria10,nCriteria11,nCriteria12,
				strCriteriaText10,strCriteriaText11,strCriteriaText12,
				bCriteriaChecked11, bCriteriaChecked12,bCriteriaAnd11, bCriteriaAnd12);
			if (chkCriteria2.Checked)
			{
				strCriteriaCode1=MakeFullCrtCode(	nCriteria20,nCriteria21,nCriteria22,
					strCriteriaText20,strCriteriaText21,strCriteriaText22,
					bCriteriaChecked21, bCriteriaChecked22, bCriteriaAnd21, bCriteriaAnd22);
			}
			if (chkCriteria3.Checked)
			{
				strCriteriaCode2=MakeFullCrtCode(	nCriteria30,nCriteria31,nCriteria32,
					strCriteriaText30,strCriteriaText31,strCriteriaText32,
					bCriteriaChecked31, bCriteriaChecked32, bCriteriaAnd31, bCriteriaAnd32);
			}
			if (chkCriteria4.Checked)
			{
				strCriteriaCode3=MakeFullCrtCode(	nCriteria40,nCriteria41,nCriteria42,
					strCriteriaText40,strCriteriaText41,strCriteriaText42,
					bCriteriaChecked41, bCriteriaChecked42, bCriteriaAnd41, bCriteriaAnd42);
			}
			// Each non-empty group becomes its own nested If, so a file must pass every group; the
			// groups combine like And.
			if (strCriteriaCode0!="")
			{
				strCode=strCode.AddCode("If"+strCriteriaCode0+"Then",ns);
				ns=ns+4;
			}
			if (strCriteriaCode1!="")
			{
				strCode=strCode.AddCode("If"+strCriteriaCode1+"Then",ns);
				ns=ns+4;
			}
			if (strCriteriaCode2!="")
			{
				strCode=strCode.AddCode("If"+strCriteriaCode2+"Then",ns);
				ns=ns+4;
			}
			if (strCriteriaCode3!="")
			{
				strCode=strCode.AddCode("If"+strCriteriaCode3+"Then",ns);
				ns=ns+4;
			}
			// The action body sits inside every open If, at indent ns.
			switch(nAction)
			{
				case FileAction.ListFiles:
					strCode=strCode.AddCode("'List Files",ns);
					// Writes one row per file: the word File one column to the right of rngOutput,
					// and the full path two columns to the right. Example with rngOutput at B2:
					// the first match fills C2 and D2, the next C3 and D3.
					strCode=strCode.AddCode("rngOutput.Offset(nRowOffset, 1).Value = "+"File".PutQuote(),ns);
					strCode=strCode.AddCode("rngOutput.Offset(nRowOffset, 2).Value = strFullName",ns);
					strCode=strCode.AddCode("nRowOffset = nRowOffset + 1",ns);
					break;
				case FileAction.DeleteFiles:
					strCode=strCode.AddCode("'Delete Files",ns);
					strCode=strCode.AddCode("Kill strFullName",ns);
					break;
				case FileAction.CopyFiles:
					strCode=strCode.AddCode("'Copy Files",ns);
					strCode=strCode.AddCode("FileCopy strFullName, strDestination + strFileName",ns);
					break;
				case FileAction.MoveFiles:
					// Move is emitted as FileCopy followed by Kill. If the copy raises an error,
					// the macro jumps to endmacro and the source is not deleted.
					strCode=strCode.AddCode("'Copy And Delete Files",ns);
					strCode=strCode.AddCode("FileCopy strFullName, strDestination + strFileName",ns);
					strCode=strCode.AddCode("Kill strFullName",ns);
					break;
				case FileAction.OpenFiles:
					switch(openAction)
					{
						case OpenAction.KeepOpen:
							strCode=strCode.AddCode("'Open Workbook",ns);
							strCode=strCode.AddCode("Workbooks.Open strFullName",ns);
							break;
						// The Do Something line is emitted as a comment in the macro, marking
						// where code that works on wb goes between the open and the close.
						case OpenAction.CloseAnsSave:
							strCode=strCode.AddCode("'Open Workbook",ns);
							strCode=strCode.AddCode("Set wb = Workbooks.Open(strFullName)",ns,2);
							strCode=strCode.AddCode("'Do Something",ns,2);
							strCode=strCode.AddCode("'Close Workbook - Save Changes",ns);
							strCode=strCode.AddCode("wb.Close SaveChanges:=True",ns);
							break;
						case OpenAction.CloseWithoutSaving:
							strCode=strCode.AddCode("'Open Workbook",ns);
							strCode=strCode.AddCode("Set wb = Workbooks.Open(strFullName)",ns,2);
							strCode=strCode.AddCode("'Do Something",ns,2);
							strCode=strCode.AddCode("'Close Workbook - Don't Save Changes",ns);
							strCode=strCode.AddCode("wb.Close SaveChanges:=False",ns);
							break;

					}
					break;
				case FileAction.MergeFiles:
				case FileAction.MergeFiles_MatchHeaders:
					strCode=strCode.AddCode("'Merging wsFrom to wsTo",ns);
					strCode=strCode.AddCode("Set wbFrom = Workbooks.Open(strFullName)",ns);
					strCode=strCode.AddCode(MakeSheetCode("wsFrom","wbFrom",txtFromSheet.Text.Trim()),ns,2);
					// Finds the last used row of wsFrom by searching backwards by rows for any
					// value, formulas included. On an empty source sheet Find returns Nothing, and
					// reading .Row then raises an error that jumps to endmacro.
					strCode=strCode.AddCode("maxRow = wsFrom.Cells.Find(\"*\", LookIn:=xlFormulas, SearchOrder:=xlByRows, SearchDirection:=xlPrevious).Row",ns);
					if (nAction==FileAction.MergeFiles)
					{
						// Plain merge copies rows 1 to maxRow, as values, to the block starting at
						// nRow. Example: nRow 5 and maxRow 3 fill rows 5:7 and move nRow to 8. The
						// header rows of every source are copied as well.
						strCode=strCode.AddCode("Set rng = wsFrom.Rows("+"1:".PutQuote()+" & CStr(maxRow))",ns);
						strCode=strCode.AddCode("Set rngMerge = wsTo.Rows(CStr(nRow) & "+":".PutQuote()+" & CStr(nRow + maxRow - 1))",ns);
						strCode=strCode.AddCode("rngMerge.Value = rng.Value",ns);
						strCode=strCode.AddCode("nRow = nRow + maxRow",ns,2);
					}
					else
					{
						// Header-matching merge. For each non-blank header in the source's first
						// used row, the loop finds the same text in wsTo's header row, or appends
						// it as a new last column. It then copies that column's data rows from
						// nRow down. Example: header row 1 and maxRow 10 give 9 data rows into
						// nRow to nRow+8, and nRow grows by 9.
						strCode=strCode.AddCode("nHeaderRowFrom = wsFrom.UsedRange.Row",4);
						strCode=strCode.AddCode("nColCountFrom = wsFrom.UsedRange.Columns.Count",4);
						strCode=strCode.AddCode("For nColFrom = 1 To nColCountFrom",4);
						strCode=strCode.AddCode("strHeader = wsFrom.Cells(nHeaderRowFrom, nColFrom)",4);
						strCode=strCode.AddCode("If strHeader <> \"\" Then",4);
						strCode=strCode.AddCode("Set rngHeaderTo = wsTo.Rows(nHeaderRowTo & \":\" & nHeaderRowTo)",4);
						strCode=strCode.AddCode("Set rngHeaderCell = rngHeaderTo.Find(strHeader)",4);
						strCode=strCode.AddCode("If rngHeaderCell Is Nothing Then",4);
						strCode=strCode.AddCode("nColCountTo = nColCountTo + 1",4);
						strCode=strCode.AddCode("nColTo = nColCountTo",4);
						strCode=strCode.AddCode("wsTo.Cells(nHeaderRowTo, nColCountTo) = strHeader",4);
						strCode=strCode.AddCode("Else",4);
						strCode=strCode.AddCode("nColTo = rngHeaderCell.Column",4);
						strCode=strCode.AddCode("End If",4);
						strCode=strCode.AddCode("Set rng = wsFrom.Range(wsFrom.Cells(nHeaderRowFrom + 1, nColFrom), wsFrom.Cells(maxRow, nColFrom))",4);
						strCode=strCode.AddCode("Set rngMerge = wsTo.Range(wsTo.Cells(nRow, nColTo), wsTo.Cells(nRow + maxRow - nHeaderRowFrom - 1, nColTo))",4);
						strCode=strCode.AddCode("rngMerge.Value = rng.Value",4);
						strCode=strCode.AddCode("End If",4);
						strCode=strCode.AddCode("Next nColFrom",4);
						strCode=strCode.AddCode("nRow = nRow + maxRow - nHeaderRowFrom",4);
					}

					// The source workbook is closed after its rows are copied; KeepOpen leaves
					// every source open.
					switch(mergeAction)
					{
						case OpenAction.KeepOpen:
							break;
						case OpenAction.CloseAnsSave:
							strCode=strCode.AddCode("'Close wbFrom - Save Changes",ns);
							strCode=strCode.AddCode("wbFrom.Close SaveChanges:=True",ns);
							break;
						case OpenAction.CloseWithoutSaving:
							strCode=strCode.AddCode("'Close wbFrom - Don't Save Changes",ns);
							strCode=strCode.AddCode("wbFrom.Close SaveChanges:=False",ns);
							break;
					}
					break;
			}

			// Closes the criteria Ifs in reverse of the order they opened; ns steps back before
			// each End If so it lines up with its If.
			if (strCriteriaCode0!="")
			{
				ns=ns-4;
				strCode=strCode.AddCode("End If",ns);
			}
			if (strCriteriaCode1!="")
			{
				ns=ns-4;
				strCode=strCode.AddCode("End If",ns);
			}
			if (strCriteriaCode2!="")
			{
				ns=ns-4;
				strCode=strCode.AddCode("End If",ns);
			}
			if (strCriteriaCode3!="")
			{
				ns=ns-4;
				strCode=strCode.AddCode("End If",ns);
			}

			// The extension If opened first, so it is closed last.
			if (fileCriteria==FileCriteria.ExcelAndCsvFiles)
			{
				ns=ns-4;
				strCode=strCode.AddCode("End If",ns);
			}
			// NextDir is written at indent 0 and comes before the Dir call, so a skipped file
			// still moves the listing on.
			strCode=strCode.AddCode("NextDir:",0);
			strCode=strCode.AddCode("strFileName = Dir",ns);
			ns=ns-4;
			strCode=strCode.AddCode("Loop",ns,2);
		}

		//Include Subfolders

		private void AddSubFolderPrevCode()
		{
			// Opens a breadth-first walk of strPath and all its non-hidden subfolders, using
			// Scripting.FileSystemObject. arrFolder holds one level of folders. For each folder,
			// its visible subfolders are gathered into arrSubFolder, and strPath is pointed at the
			// folder before the per-file loop runs. AddSubFolderLastCode closes the Do and the For
			// i opened here.
			strCode=strCode.AddCode("Dim objFileSystem As Object, objFolder As Object,  objSubFolder As Object");
			strCode=strCode.AddCode("Dim arrFolder() As Object, arrSubFolder() As Object",4);
			strCode=strCode.AddCode("Dim i As Integer, n As Integer, count As Integer");
			strCode=strCode.AddCode("ReDim arrFolder(0)",4,2);
			
			// These are comment lines written into the macro text.
			strCode=strCode.AddCode("'Loop Through Files in Directoy and in All SubFolders");
			strCode=strCode.AddCode("'Please refer following url to understand "+"Scripting.FileSystemObject".PutQuote());
			strCode=strCode.AddCode("'http://access-excel.tips/excel-loop-workbooks-folder-subfolder/");
			strCode=strCode.AddCode("Set objFileSystem = CreateObject("+"Scripting.FileSystemObject".PutQuote()+")");
			// The top folder is the strPath that AddProcessPrevCode set, so that code must be
			// emitted first.
			strCode=strCode.AddCode("Set arrFolder(0) = objFileSystem.GetFolder(strPath)",4,2);

			strCode=strCode.AddCode("Do",4);
			strCode=strCode.AddCode("n = 0",8);
			strCode=strCode.AddCode("ReDim arrSubFolder(n)",8);
			strCode=strCode.AddCode("count = UBound(arrFolder)",8,2);
			strCode=strCode.AddCode("For i = 0 To count",8);
			strCode=strCode.AddCode("Set objFolder = arrFolder(i)",12);
			strCode=strCode.AddCode("For Each objSubFolder In objFolder.SubFolders",12);
			// Hidden subfolders are skipped, and with them everything beneath them.
			strCode=strCode.AddCode("If (objSubFolder.Attributes And vbHidden) = 0 Then",16);
			// ReDim Preserve grows arrSubFolder by one for each subfolder found; n counts them
			// across all folders of the current level.
			strCode=strCode.AddCode("ReDim Preserve arrSubFolder(n)",20);
			strCode=strCode.AddCode("Set arrSubFolder(n) = objSubFolder",20);
			strCode=strCode.AddCode("n = n + 1",20);
			strCode=strCode.AddCode("End If",16);
			strCode=strCode.AddCode("Next",12,2);
			// strPath is replaced for each folder, with a backslash added when missing, so the
			// following Dir loop reads that folder.
			strCode=strCode.AddCode("strPath = objFolder.path",12);
			strCode=strCode.AddCode("If Right(strPath, 1) <> "+"\\".PutQuote()+ "Then strPath = strPath + "+"\\".PutQuote(),12,2);
		}

		/// <summary>
		/// Ends the For over the current level, stops when no subfolder was found, and otherwise
		/// makes the collected subfolders the next level. Example: a root with A and B, where A has
		/// A1. Level 1 processes root (n is 2), level 2 processes A and B (n is 1), and level 3
		/// processes A1 (n is 0) and exits.
		/// </summary>
		private void AddSubFolderLastCode()
		{
			strCode=strCode.AddCode("Next",8,2);
			strCode=strCode.AddCode("If n = 0 Then Exit Do",8);
			strCode=strCode.AddCode("arrFolder = arrSubFolder",8);
			strCode=strCode.AddCode("Loop",4,2);
		}
		
		/// <summary>
		/// Rebuilds strCode from scratch using the stored field values. Both branches emit the same
		/// frame; with subfolders the Dir loop sits inside the folder walk at indent 12 instead of
		/// 4. Any exception along the way shows a generic message and returns false, leaving
		/// strCode partly built.
		/// </summary>
		private bool GenerateCode()
		{
			try 
			{
				//Make up code generation part
				//Add "Sub" and Dim preparation
				strCode="";
				if (bIncludeSubFolders)
				{
					// Order: frame, set-up, opening of the folder walk, per-file loop at 12,
					// closing of the walk, closing of the frame. Each piece refers to variables or
					// labels that an earlier piece emitted.
					AddPrevCode();
					AddProcessPrevCode();
					AddSubFolderPrevCode();
					AddProcessMainCode(12);
					AddSubFolderLastCode();
					AddLastCode();
				}
				else
				{
					// Without subfolders, the per-file loop runs once on strPath at indent 4.
					AddPrevCode();
					AddProcessPrevCode();
					AddProcessMainCode(4);
					AddLastCode();
				}
				return true;
			}
			catch 
			{
				// Shows a generic resource message; the exception itself is dropped.
				MessageBox.Show(Resources.Please_check_the_options_selec);
				return false;
			}
			
		}
		#endregion
		#region Buttons
		/// <summary>
		/// Records whether generation succeeded, then passes the stored pane back to the host. The
		/// callback runs even after a failure, with bInsert false.
		/// </summary>
		private void BtnInsert_Click(object sender, EventArgs e)
		{
			bInsert=GenerateCode();
			if (connect!=null) connect.DlgFileDone(this.pane);
		}
		/// <summary>
		/// Copies whatever GenerateCode leaves in strCode to the clipboard, and clears bInsert so
		/// the copy does not count as an insert.
		/// </summary>
		private void BtnCopy_Click(object sender, System.EventArgs e)
		{
			GenerateCode();
			Clipboard.SetText(strCode);
			bInsert=false;
		}
		/// <summary>
		/// FrmFile_FormClosing turns this Close into a Hide unless ForceClose set bForceClose.
		/// </summary>
		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			bInsert=false;
			Close();
		}

		#endregion
		#region System basic events
		/// <summary>
		/// Switching this changes the whole structure GenerateCode emits, not just one line.
		/// </summary>
		private void ChkSubFolders_CheckedChanged(object sender, System.EventArgs e)
		{
			bIncludeSubFolders=chkSubFolders.Checked;
			UpdatePreviewer();
		}
		private void ChkExcludeThisWorkbook_CheckedChanged(object sender, System.EventArgs e)
		{
			bExcludeThisWorkbook=chkExcludeThisWorkbook.Checked;
			UpdatePreviewer();
		}
		private void ChkIgnoreCase_CheckedChanged(object sender, System.EventArgs e)
		{
			bIgnoreCase=chkIgnoreCase.Checked;
			UpdatePreviewer();
		}

		/// <summary>
		/// Removes every space so the text forms a one-word Sub name: "Process My Files" becomes
		/// "ProcessMyFiles". An empty result resets the box to ProcessFiles and selects it; that
		/// assignment re-enters this handler, which then stores ProcessFiles.
		/// </summary>
		private void TxtSubName_TextChanged(object sender, System.EventArgs e)
		{
			strSubName=txtSubName.Text.Trim().Replace(" ","");
			if (strSubName=="")
			{
				txtSubName.Text="ProcessFiles";
				txtSubName.Select(0,txtSubName.Text.Length);
			}
			UpdatePreviewer();
		}
		/// <summary>
		/// A cleared box is refilled with the ThisWorkbook.Path marker; the refill re-enters this
		/// handler, which stores the marker.
		/// </summary>
		private void TxtFolder_TextChanged(object sender, System.EventArgs e)
		{
			strFolderName=txtFolder.Text.Trim();
			if (strFolderName=="")
			{
				txtFolder.Text=strThisWorkBookPath;
			}
			UpdatePreviewer();
		}
		/// <summary>
		/// Only the box is normalised. The generator reads txtSheetName.Text directly, so the local
		/// trimmed value is not kept.
		/// </summary>
		private void TxtSheetName_TextChanged(object sender, System.EventArgs e)
		{
			string strSheetName=txtSheetName.Text.Trim().Replace(" ","");
			if (strSheetName=="")
			{
				txtSheetName.Text="ActiveSheet";
				txtSheetName.Select(0,txtSheetName.Text.Length);
			}
			UpdatePreviewer();
		}
		#endregion
		#region Criteria events
		/// <summary>
		/// Enables the group's controls and switches to its tab page.
		/// </summary>
		private void ChkCriteria2_CheckedChanged(object sender, System.EventArgs e)
		{
			gbxCriteria2.Enabled=chkCriteria2.Checked;
			tcCriteria.SelectedIndex=1;

		}

		private void ChkCriteria3_CheckedChanged(object sender, System.EventArgs e)
		{
			gbxCriteria3.Enabled=chkCriteria3.Checked;
			tcCriteria.SelectedIndex=2;

		}

		private void ChkCriteria4_CheckedChanged(object sender, System.EventArgs e)
		{
			gbxCriteria4.Enabled=chkCriteria4.Checked;
			tcCriteria.SelectedIndex=3;
		}

		/// <summary>
		/// Blocks typing, so the combo can only be changed by picking a listed item.
		/// </summary>
		private void CbxFileCriteria_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true;
		}

		private void CbxFileCriteria_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The cast relies on the item order; Init selects index 3.
			fileCriteria=(FileCriteria)cbxFileCriteria.SelectedIndex;
			UpdatePreviewer();
		}

		private void CbxCriteriaItem10_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}

		/// <summary>
		/// None disables the text box, because MakeSubCrtCode produces nothing for None whatever
		/// the text.
		/// </summary>
		private void CbxCriteriaItem10_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria10=(Criteria)cbxCriteriaItem10.SelectedIndex;
			txtCriteriaText10.Enabled=(nCriteria10!=Criteria.None);
			UpdatePreviewer();
		}

		private void CbxCriteriaItem11_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem11_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria11=(Criteria)cbxCriteriaItem11.SelectedIndex;
			txtCriteriaText11.Enabled=(nCriteria11!=Criteria.None);
			UpdatePreviewer();
		}

		private void CbxCriteriaItem12_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem12_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria12=(Criteria)cbxCriteriaItem12.SelectedIndex;
			txtCriteriaText12.Enabled=(nCriteria12!=Criteria.None);
			UpdatePreviewer();
		}

		private void TxtCriteriaText10_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText10=txtCriteriaText10.Text.Trim();
			UpdatePreviewer();
		}
		private void TxtCriteriaText11_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText11=txtCriteriaText11.Text.Trim();
			UpdatePreviewer();
		}
		private void TxtCriteriaText12_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText12=txtCriteriaText12.Text.Trim();
			UpdatePreviewer();
		}

		private void RadCriteriaAnd11_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd11=radCriteriaAnd11.Checked;
			UpdatePreviewer();
		}

		private void RadCriteriaAnd12_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd12=radCriteriaAnd12.Checked;
			UpdatePreviewer();
		}

		/// <summary>
		/// The flag and the row panel change together, so the editable rows stay in line with the
		/// rows MakeFullCrtCode will use.
		/// </summary>
		private void ChkCriteria11_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked11=chkCriteria11.Checked;
			pnlCriteria11.Enabled=bCriteriaChecked11;
			UpdatePreviewer();
		}

		private void ChkCriteria12_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked12=chkCriteria12.Checked;
			pnlCriteria12.Enabled=bCriteriaChecked12;
			UpdatePreviewer();
		}

		
		private void CbxCriteriaItem20_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}

		/// <summary>
		/// Handlers for groups 2–4 only store their values and do not refresh the preview; the
		/// change shows at the next refresh triggered from another control.
		/// </summary>
		private void CbxCriteriaItem20_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria20=(Criteria)cbxCriteriaItem20.SelectedIndex;
			txtCriteriaText20.Enabled=(nCriteria20!=Criteria.None);
		}

		private void CbxCriteriaItem21_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem21_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria21=(Criteria)cbxCriteriaItem21.SelectedIndex;
			txtCriteriaText21.Enabled=(nCriteria21!=Criteria.None);
		}

		private void CbxCriteriaItem22_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem22_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria22=(Criteria)cbxCriteriaItem22.SelectedIndex;
			txtCriteriaText22.Enabled=(nCriteria22!=Criteria.None);
		}

		private void TxtCriteriaText20_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText20=txtCriteriaText20.Text.Trim();
		}
		private void TxtCriteriaText21_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText21=txtCriteriaText21.Text.Trim();
		}
		private void TxtCriteriaText22_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText22=txtCriteriaText22.Text.Trim();
		}

		private void RadCriteriaAnd21_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd21=radCriteriaAnd21.Checked;
		}

		private void RadCriteriaAnd22_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd22=radCriteriaAnd22.Checked;
		}

		private void ChkCriteria21_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked21=chkCriteria21.Checked;
			pnlCriteria21.Enabled=bCriteriaChecked21;
		}

		private void ChkCriteria22_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked22=chkCriteria22.Checked;
			pnlCriteria22.Enabled=bCriteriaChecked22;
		}

		
		private void CbxCriteriaItem30_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}

		private void CbxCriteriaItem30_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria30=(Criteria)cbxCriteriaItem30.SelectedIndex;
			txtCriteriaText30.Enabled=(nCriteria30!=Criteria.None);

		}

		private void CbxCriteriaItem31_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem31_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria31=(Criteria)cbxCriteriaItem31.SelectedIndex;
			txtCriteriaText31.Enabled=(nCriteria31!=Criteria.None);

		}

		private void CbxCriteriaItem32_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem32_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria32=(Criteria)cbxCriteriaItem32.SelectedIndex;
			txtCriteriaText32.Enabled=(nCriteria32!=Criteria.None);
		}

		private void TxtCriteriaText30_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText30=txtCriteriaText30.Text.Trim();
		}
		private void TxtCriteriaText31_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText31=txtCriteriaText31.Text.Trim();
		}
		private void TxtCriteriaText32_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText32=txtCriteriaText32.Text.Trim();
		}

		private void RadCriteriaAnd31_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd31=radCriteriaAnd31.Checked;
		}

		private void RadCriteriaAnd32_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd32=radCriteriaAnd32.Checked;
		}

		private void ChkCriteria31_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked31=chkCriteria31.Checked;
			pnlCriteria31.Enabled=bCriteriaChecked31;
		}

		private void ChkCriteria32_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked32=chkCriteria32.Checked;
			pnlCriteria32.Enabled=bCriteriaChecked32;
		}

		
		private void CbxCriteriaItem40_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}

		private void CbxCriteriaItem40_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria40=(Criteria)cbxCriteriaItem40.SelectedIndex;
			txtCriteriaText40.Enabled=(nCriteria40!=Criteria.None);

		}

		private void CbxCriteriaItem41_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem41_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria41=(Criteria)cbxCriteriaItem41.SelectedIndex;
			txtCriteriaText41.Enabled=(nCriteria41!=Criteria.None);

		}

		private void CbxCriteriaItem42_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		private void CbxCriteriaItem42_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nCriteria42=(Criteria)cbxCriteriaItem42.SelectedIndex;
			txtCriteriaText42.Enabled=(nCriteria42!=Criteria.None);
		}

		private void TxtCriteriaText40_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText40=txtCriteriaText40.Text.Trim();
		}
		private void TxtCriteriaText41_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText41=txtCriteriaText41.Text.Trim();
		}
		private void TxtCriteriaText42_TextChanged(object sender, System.EventArgs e)
		{
			strCriteriaText42=txtCriteriaText42.Text.Trim();
		}

		private void RadCriteriaAnd41_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd41=radCriteriaAnd41.Checked;
		}

		private void RadCriteriaAnd42_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaAnd42=radCriteriaAnd42.Checked;
		}

		private void ChkCriteria41_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked41=chkCriteria41.Checked;
			pnlCriteria41.Enabled=bCriteriaChecked41;
		}

		private void ChkCriteria42_CheckedChanged(object sender, System.EventArgs e)
		{
			bCriteriaChecked42=chkCriteria42.Checked;
			pnlCriteria42.Enabled=bCriteriaChecked42;
		}
		#endregion
		#region Action events
		private void CbxAction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=true; //Prevent Any Text Input
		}
		/// <summary>
		/// Hides the action tab for Delete, sizes the tab to reach just below a row of option
		/// buttons, selects the action's page and sets its hint text. Example: a button with Top 40
		/// and Height 23 gives 40 + (int)50.6 = 90 pixels.
		/// </summary>
		private void CbxAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			nAction=(FileAction)cbxAction.SelectedIndex;
			tabForAction.Visible=(nAction!=FileAction.DeleteFiles);
			// The merge page's KeepOpen button is measured for MergeFiles, and the open page's
			// button for every other action.
			if (nAction==FileAction.MergeFiles) 
				tabForAction.Height=btnKeepOpenM.Top+(int)(btnKeepOpenM.Height*2.2);			
			else
				tabForAction.Height=btnKeepOpen.Top+(int)(btnKeepOpen.Height*2.2);			
			
			// Page indexes follow tabForAction's order: 0 destination, 1 open options, 2 output
			// range, 3 merge sheets.
			switch (nAction)
			{	
				case FileAction.MoveFiles:
				case FileAction.CopyFiles:
					tabForAction.SelectedIndex=0;
					lblComment.Text="";
					break;
				case FileAction.OpenFiles:
					tabForAction.SelectedIndex=1;
					lblComment.Text=Resources.What_to_do_with_the_files_afte;
					break;
				case FileAction.ListFiles:
					tabForAction.SelectedIndex=2;
					lblComment.Text=Resources.Enter_output_range;
					break;
				case FileAction.MergeFiles:
					tabForAction.SelectedIndex=3;
					lblComment.Text="";
					break;
				case FileAction.MergeFiles_MatchHeaders:
					tabForAction.SelectedIndex=3;
					lblComment.Text="";
					break;
				case FileAction.DeleteFiles:
					lblComment.Text="";
					break;

			}

			UpdatePreviewer();

		}
		#endregion
		#region CopyAndMove
		/// <summary>
		/// The three open-option buttons act as one choice: the chosen button gets the btnDefault
		/// image, the other two get btnNormal, and openAction records the choice.
		/// </summary>
		private void BtnKeepOpen_Click(object sender, System.EventArgs e)
		{
			btnCloseAndSave.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSaving.BackgroundImage=Resources.btnNormal;
			btnKeepOpen.BackgroundImage=Resources.btnDefault;
			openAction=OpenAction.KeepOpen;
			UpdatePreviewer();
		}

		private void BtnCloseAndSave_Click(object sender, System.EventArgs e)
		{
			btnKeepOpen.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSaving.BackgroundImage=Resources.btnNormal;
			btnCloseAndSave.BackgroundImage=Resources.btnDefault;
			openAction=OpenAction.CloseAnsSave;
			UpdatePreviewer();
		}

		private void BtnCloseWithoutSaving_Click(object sender, System.EventArgs e)
		{
			btnKeepOpen.BackgroundImage=Resources.btnNormal;
			btnCloseAndSave.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSaving.BackgroundImage=Resources.btnDefault;
			openAction=OpenAction.CloseWithoutSaving;
			UpdatePreviewer();
		}
		//Merge
		private void BtnKeepOpenM_Click(object sender, System.EventArgs e)
		{
			// Merge counterparts of the open-option buttons. They record mergeAction and do not
			// refresh the preview.
			btnCloseAndSaveM.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSavingM.BackgroundImage=Resources.btnNormal;
			btnKeepOpenM.BackgroundImage=Resources.btnDefault;
			mergeAction=OpenAction.KeepOpen;
		}

		private void BtnCloseAndSaveM_Click(object sender, System.EventArgs e)
		{
			btnKeepOpenM.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSavingM.BackgroundImage=Resources.btnNormal;
			btnCloseAndSaveM.BackgroundImage=Resources.btnDefault;
			mergeAction=OpenAction.CloseAnsSave;
		}

		private void BtnCloseWithoutSavingM_Click(object sender, System.EventArgs e)
		{
			btnKeepOpenM.BackgroundImage=Resources.btnNormal;
			btnCloseAndSaveM.BackgroundImage=Resources.btnNormal;
			btnCloseWithoutSavingM.BackgroundImage=Resources.btnDefault;
			mergeAction=OpenAction.CloseWithoutSaving;
		}
		/// <summary>
		/// Lets the next Close pass through FrmFile_FormClosing without being cancelled, so the
		/// form is really closed rather than hidden.
		/// </summary>
		public void ForceClose()
		{
			bForceClose=true;
			this.Close();
		}
		/// <summary>
		/// Unless forced, any close hides the form and is cancelled, so the same instance, with all
		/// its options, can be shown again.
		/// </summary>
		private void FrmFile_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!bForceClose)
			{
				this.Hide();
				e.Cancel=true;
			}
		}
		/// <summary>
		/// Attaches tooltips to labels and inputs; gbxCriteria1 gets one tooltip for the whole
		/// criteria group.
		/// </summary>
		private void FrmFile_Load(object sender, System.EventArgs e)
		{
			toolTip.SetToolTip(lblSubName,TooltipUtils.Tooltip_FileBuilder_SubName);
			toolTip.SetToolTip(txtSubName,TooltipUtils.Tooltip_FileBuilder_SubName);
			toolTip.SetToolTip(lblFolderName,TooltipUtils.Tooltip_FileBuilder_FolderName);
			toolTip.SetToolTip(txtFolder,TooltipUtils.Tooltip_FileBuilder_FolderName);
			toolTip.SetToolTip(chkSubFolders,TooltipUtils.Tooltip_FileBuilder_IncludeSubFolders);
			toolTip.SetToolTip(lblFiles,TooltipUtils.Tooltip_FileBuilder_Files);
			toolTip.SetToolTip(cbxFileCriteria,TooltipUtils.Tooltip_FileBuilder_Files);

			toolTip.SetToolTip(gbxCriteria1,TooltipUtils.Tooltip_FileBuilder_Criteria);

			
			toolTip.SetToolTip(chkExcludeThisWorkbook,TooltipUtils.Tooltip_FileBuilder_ExcludeThisWorkbook);
			toolTip.SetToolTip(chkIgnoreCase,TooltipUtils.Tooltip_FileBuilder_IgnoreCase);
			
			toolTip.SetToolTip(lblChooseAction,TooltipUtils.Tooltip_FileBuilder_ChooseAction);
			toolTip.SetToolTip(cbxAction,TooltipUtils.Tooltip_FileBuilder_ChooseAction);

			txtCode.CodeBeautify();
		}
		#endregion
		#region Preview
		private void ChkShowCodePreview_CheckedChanged(object sender, System.EventArgs e)
		{
			gbxCodeViewer.Visible=chkShowCodePreview.Checked;
			UpdatePreviewer();

		}
		/// <summary>
		/// Generation runs only while the preview is shown; otherwise strCode keeps its previous
		/// content until Insert or Copy regenerates it.
		/// </summary>
		private void UpdatePreviewer()
		{
			if (chkShowCodePreview.Checked) 
			{
				GenerateCode();
				txtCode.Text=strCode;
			}
		}
		#endregion
		#region OutputSheetRange Tab
		/// <summary>
		/// Adds a trailing backslash to non-empty text, so D:\Out becomes D:\Out\, without writing
		/// it back to the box.
		/// </summary>
		private void TxtDestination_TextChanged(object sender, System.EventArgs e)
		{
			strDestination=txtDestination.Text.Trim();
			if (strDestination!="" && !strDestination.EndsWith("\\")) strDestination+="\\";
			UpdatePreviewer();
		}

		/// <summary>
		/// The range and sheet boxes are read straight from the controls during generation, so
		/// these handlers only refresh the preview.
		/// </summary>
		private void TxtRange_TextChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewer();
		}

		private void TxtFromSheet_TextChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewer();
		}

		private void TxtToSheet_TextChanged(object sender, System.EventArgs e)
		{
			UpdatePreviewer();
		}
		#endregion

		/// <summary>
		/// Opens the help page through Helper when the title-bar help button is pressed.
		/// </summary>
		private void FrmFile_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Helper.GotoURL(Helper.Link_Help_FileProcessWizard);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns toolTip, before the base form cleans up.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFile));
			this.lblSubName = new System.Windows.Forms.Label();
			this.lblFolderName = new System.Windows.Forms.Label();
			this.chkSubFolders = new System.Windows.Forms.CheckBox();
			this.txtSubName = new System.Windows.Forms.TextBox();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnSelectFolder = new System.Windows.Forms.Button();
			this.gbxMain = new System.Windows.Forms.GroupBox();
			this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
			this.chkCriteria3 = new System.Windows.Forms.CheckBox();
			this.chkCriteria2 = new System.Windows.Forms.CheckBox();
			this.chkCriteria4 = new System.Windows.Forms.CheckBox();
			this.chkCriteria1 = new System.Windows.Forms.CheckBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.tcCriteria = new System.Windows.Forms.TabControl();
			this.tpCriteria1 = new System.Windows.Forms.TabPage();
			this.gbxCriteria1 = new System.Windows.Forms.GroupBox();
			this.pnlCriteria12 = new System.Windows.Forms.Panel();
			this.radCriteriaOr12 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd12 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText12 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem12 = new System.Windows.Forms.ComboBox();
			this.pnlCriteria11 = new System.Windows.Forms.Panel();
			this.radCriteriaOr11 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd11 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText11 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem11 = new System.Windows.Forms.ComboBox();
			this.chkCriteria12 = new System.Windows.Forms.CheckBox();
			this.chkCriteria11 = new System.Windows.Forms.CheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem10 = new System.Windows.Forms.ComboBox();
			this.txtCriteriaText10 = new System.Windows.Forms.TextBox();
			this.tpCriteria2 = new System.Windows.Forms.TabPage();
			this.gbxCriteria2 = new System.Windows.Forms.GroupBox();
			this.pnlCriteria22 = new System.Windows.Forms.Panel();
			this.radCriteriaOr22 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd22 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText22 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem22 = new System.Windows.Forms.ComboBox();
			this.pnlCriteria21 = new System.Windows.Forms.Panel();
			this.radCriteriaOr21 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd21 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText21 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem21 = new System.Windows.Forms.ComboBox();
			this.chkCriteria22 = new System.Windows.Forms.CheckBox();
			this.chkCriteria21 = new System.Windows.Forms.CheckBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem20 = new System.Windows.Forms.ComboBox();
			this.txtCriteriaText20 = new System.Windows.Forms.TextBox();
			this.tpCriteria3 = new System.Windows.Forms.TabPage();
			this.gbxCriteria3 = new System.Windows.Forms.GroupBox();
			this.pnlCriteria32 = new System.Windows.Forms.Panel();
			this.radCriteriaOr32 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd32 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText32 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem32 = new System.Windows.Forms.ComboBox();
			this.pnlCriteria31 = new System.Windows.Forms.Panel();
			this.radCriteriaOr31 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd31 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText31 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem31 = new System.Windows.Forms.ComboBox();
			this.chkCriteria32 = new System.Windows.Forms.CheckBox();
			this.chkCriteria31 = new System.Windows.Forms.CheckBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem30 = new System.Windows.Forms.ComboBox();
			this.txtCriteriaText30 = new System.Windows.Forms.TextBox();
			this.tpCriteria4 = new System.Windows.Forms.TabPage();
			this.gbxCriteria4 = new System.Windows.Forms.GroupBox();
			this.pnlCriteria42 = new System.Windows.Forms.Panel();
			this.radCriteriaOr42 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd42 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText42 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem42 = new System.Windows.Forms.ComboBox();
			this.pnlCriteria41 = new System.Windows.Forms.Panel();
			this.radCriteriaOr41 = new System.Windows.Forms.RadioButton();
			this.radCriteriaAnd41 = new System.Windows.Forms.RadioButton();
			this.txtCriteriaText41 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem41 = new System.Windows.Forms.ComboBox();
			this.chkCriteria42 = new System.Windows.Forms.CheckBox();
			this.chkCriteria41 = new System.Windows.Forms.CheckBox();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.cbxCriteriaItem40 = new System.Windows.Forms.ComboBox();
			this.txtCriteriaText40 = new System.Windows.Forms.TextBox();
			this.tabForAction = new System.Windows.Forms.TabControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDestination = new System.Windows.Forms.TextBox();
			this.btnDestinationFolder = new System.Windows.Forms.Button();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.btnCloseWithoutSaving = new System.Windows.Forms.Button();
			this.btnCloseAndSave = new System.Windows.Forms.Button();
			this.btnKeepOpen = new System.Windows.Forms.Button();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.txtRange = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSheetName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.btnCloseWithoutSavingM = new System.Windows.Forms.Button();
			this.btnCloseAndSaveM = new System.Windows.Forms.Button();
			this.btnKeepOpenM = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.txtToSheet = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtFromSheet = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lblChooseAction = new System.Windows.Forms.Label();
			this.chkExcludeThisWorkbook = new System.Windows.Forms.CheckBox();
			this.cbxAction = new System.Windows.Forms.ComboBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.lblFiles = new System.Windows.Forms.Label();
			this.cbxFileCriteria = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkShowCodePreview = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.gbxCodeViewer = new System.Windows.Forms.GroupBox();
			this.txtCode = new ValneTec.UserCtrl.CodeTextBox();
			this.gbxMain.SuspendLayout();
			this.tcCriteria.SuspendLayout();
			this.tpCriteria1.SuspendLayout();
			this.gbxCriteria1.SuspendLayout();
			this.pnlCriteria12.SuspendLayout();
			this.pnlCriteria11.SuspendLayout();
			this.tpCriteria2.SuspendLayout();
			this.gbxCriteria2.SuspendLayout();
			this.pnlCriteria22.SuspendLayout();
			this.pnlCriteria21.SuspendLayout();
			this.tpCriteria3.SuspendLayout();
			this.gbxCriteria3.SuspendLayout();
			this.pnlCriteria32.SuspendLayout();
			this.pnlCriteria31.SuspendLayout();
			this.tpCriteria4.SuspendLayout();
			this.gbxCriteria4.SuspendLayout();
			this.pnlCriteria42.SuspendLayout();
			this.pnlCriteria41.SuspendLayout();
			this.tabForAction.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.gbxCodeViewer.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSubName
			// 
			resources.ApplyResources(this.lblSubName, "lblSubName");
			this.lblSubName.Name = "lblSubName";
			// 
			// lblFolderName
			// 
			resources.ApplyResources(this.lblFolderName, "lblFolderName");
			this.lblFolderName.Name = "lblFolderName";
			// 
			// chkSubFolders
			// 
			resources.ApplyResources(this.chkSubFolders, "chkSubFolders");
			this.chkSubFolders.Name = "chkSubFolders";
			this.chkSubFolders.UseVisualStyleBackColor = true;
			this.chkSubFolders.CheckedChanged += new System.EventHandler(this.ChkSubFolders_CheckedChanged);
			// 
			// txtSubName
			// 
			resources.ApplyResources(this.txtSubName, "txtSubName");
			this.txtSubName.Name = "txtSubName";
			this.txtSubName.TextChanged += new System.EventHandler(this.TxtSubName_TextChanged);
			// 
			// txtFolder
			// 
			resources.ApplyResources(this.txtFolder, "txtFolder");
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.TextChanged += new System.EventHandler(this.TxtFolder_TextChanged);
			// 
			// btnSelectFolder
			// 
			resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.UseVisualStyleBackColor = true;
			this.btnSelectFolder.Click += new System.EventHandler(this.BtnSelectFolder_Click);
			// 
			// gbxMain
			// 
			resources.ApplyResources(this.gbxMain, "gbxMain");
			this.gbxMain.Controls.Add(this.chkIgnoreCase);
			this.gbxMain.Controls.Add(this.chkCriteria3);
			this.gbxMain.Controls.Add(this.chkCriteria2);
			this.gbxMain.Controls.Add(this.chkCriteria4);
			this.gbxMain.Controls.Add(this.chkCriteria1);
			this.gbxMain.Controls.Add(this.lblComment);
			this.gbxMain.Controls.Add(this.tcCriteria);
			this.gbxMain.Controls.Add(this.tabForAction);
			this.gbxMain.Controls.Add(this.lblChooseAction);
			this.gbxMain.Controls.Add(this.chkExcludeThisWorkbook);
			this.gbxMain.Controls.Add(this.cbxAction);
			this.gbxMain.Name = "gbxMain";
			this.gbxMain.TabStop = false;
			// 
			// chkIgnoreCase
			// 
			resources.ApplyResources(this.chkIgnoreCase, "chkIgnoreCase");
			this.chkIgnoreCase.Checked = true;
			this.chkIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreCase.Name = "chkIgnoreCase";
			this.chkIgnoreCase.UseVisualStyleBackColor = true;
			this.chkIgnoreCase.CheckedChanged += new System.EventHandler(this.ChkIgnoreCase_CheckedChanged);
			// 
			// chkCriteria3
			// 
			resources.ApplyResources(this.chkCriteria3, "chkCriteria3");
			this.chkCriteria3.Name = "chkCriteria3";
			this.chkCriteria3.UseVisualStyleBackColor = true;
			this.chkCriteria3.CheckedChanged += new System.EventHandler(this.ChkCriteria3_CheckedChanged);
			// 
			// chkCriteria2
			// 
			resources.ApplyResources(this.chkCriteria2, "chkCriteria2");
			this.chkCriteria2.Name = "chkCriteria2";
			this.chkCriteria2.UseVisualStyleBackColor = true;
			this.chkCriteria2.CheckedChanged += new System.EventHandler(this.ChkCriteria2_CheckedChanged);
			// 
			// chkCriteria4
			// 
			resources.ApplyResources(this.chkCriteria4, "chkCriteria4");
			this.chkCriteria4.Name = "chkCriteria4";
			this.chkCriteria4.UseVisualStyleBackColor = true;
			this.chkCriteria4.CheckedChanged += new System.EventHandler(this.ChkCriteria4_CheckedChanged);
			// 
			// chkCriteria1
			// 
			resources.ApplyResources(this.chkCriteria1, "chkCriteria1");
			this.chkCriteria1.Checked = true;
			this.chkCriteria1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCriteria1.Name = "chkCriteria1";
			this.chkCriteria1.UseVisualStyleBackColor = true;
			// 
			// lblComment
			// 
			resources.ApplyResources(this.lblComment, "lblComment");
			this.lblComment.Name = "lblComment";
			// 
			// tcCriteria
			// 
			this.tcCriteria.Controls.Add(this.tpCriteria1);
			this.tcCriteria.Controls.Add(this.tpCriteria2);
			this.tcCriteria.Controls.Add(this.tpCriteria3);
			this.tcCriteria.Controls.Add(this.tpCriteria4);
			resources.ApplyResources(this.tcCriteria, "tcCriteria");
			this.tcCriteria.Name = "tcCriteria";
			this.tcCriteria.SelectedIndex = 0;
			// 
			// tpCriteria1
			// 
			this.tpCriteria1.BackColor = System.Drawing.SystemColors.Control;
			this.tpCriteria1.Controls.Add(this.gbxCriteria1);
			resources.ApplyResources(this.tpCriteria1, "tpCriteria1");
			this.tpCriteria1.Name = "tpCriteria1";
			// 
			// gbxCriteria1
			// 
			this.gbxCriteria1.Controls.Add(this.pnlCriteria12);
			this.gbxCriteria1.Controls.Add(this.pnlCriteria11);
			this.gbxCriteria1.Controls.Add(this.chkCriteria12);
			this.gbxCriteria1.Controls.Add(this.chkCriteria11);
			this.gbxCriteria1.Controls.Add(this.textBox3);
			this.gbxCriteria1.Controls.Add(this.textBox2);
			this.gbxCriteria1.Controls.Add(this.cbxCriteriaItem10);
			this.gbxCriteria1.Controls.Add(this.txtCriteriaText10);
			resources.ApplyResources(this.gbxCriteria1, "gbxCriteria1");
			this.gbxCriteria1.Name = "gbxCriteria1";
			this.gbxCriteria1.TabStop = false;
			// 
			// pnlCriteria12
			// 
			this.pnlCriteria12.Controls.Add(this.radCriteriaOr12);
			this.pnlCriteria12.Controls.Add(this.radCriteriaAnd12);
			this.pnlCriteria12.Controls.Add(this.txtCriteriaText12);
			this.pnlCriteria12.Controls.Add(this.cbxCriteriaItem12);
			resources.ApplyResources(this.pnlCriteria12, "pnlCriteria12");
			this.pnlCriteria12.Name = "pnlCriteria12";
			// 
			// radCriteriaOr12
			// 
			resources.ApplyResources(this.radCriteriaOr12, "radCriteriaOr12");
			this.radCriteriaOr12.Name = "radCriteriaOr12";
			this.radCriteriaOr12.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd12
			// 
			resources.ApplyResources(this.radCriteriaAnd12, "radCriteriaAnd12");
			this.radCriteriaAnd12.Checked = true;
			this.radCriteriaAnd12.Name = "radCriteriaAnd12";
			this.radCriteriaAnd12.TabStop = true;
			this.radCriteriaAnd12.UseVisualStyleBackColor = true;
			this.radCriteriaAnd12.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd12_CheckedChanged);
			// 
			// txtCriteriaText12
			// 
			resources.ApplyResources(this.txtCriteriaText12, "txtCriteriaText12");
			this.txtCriteriaText12.Name = "txtCriteriaText12";
			this.txtCriteriaText12.TextChanged += new System.EventHandler(this.TxtCriteriaText12_TextChanged);
			// 
			// cbxCriteriaItem12
			// 
			this.cbxCriteriaItem12.FormattingEnabled = true;
			this.cbxCriteriaItem12.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem12.Items"),
            resources.GetString("cbxCriteriaItem12.Items1"),
            resources.GetString("cbxCriteriaItem12.Items2"),
            resources.GetString("cbxCriteriaItem12.Items3"),
            resources.GetString("cbxCriteriaItem12.Items4"),
            resources.GetString("cbxCriteriaItem12.Items5"),
            resources.GetString("cbxCriteriaItem12.Items6"),
            resources.GetString("cbxCriteriaItem12.Items7"),
            resources.GetString("cbxCriteriaItem12.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem12, "cbxCriteriaItem12");
			this.cbxCriteriaItem12.Name = "cbxCriteriaItem12";
			this.cbxCriteriaItem12.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem12_SelectedIndexChanged);
			this.cbxCriteriaItem12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem12_KeyPress);
			// 
			// pnlCriteria11
			// 
			this.pnlCriteria11.Controls.Add(this.radCriteriaOr11);
			this.pnlCriteria11.Controls.Add(this.radCriteriaAnd11);
			this.pnlCriteria11.Controls.Add(this.txtCriteriaText11);
			this.pnlCriteria11.Controls.Add(this.cbxCriteriaItem11);
			resources.ApplyResources(this.pnlCriteria11, "pnlCriteria11");
			this.pnlCriteria11.Name = "pnlCriteria11";
			// 
			// radCriteriaOr11
			// 
			resources.ApplyResources(this.radCriteriaOr11, "radCriteriaOr11");
			this.radCriteriaOr11.Name = "radCriteriaOr11";
			this.radCriteriaOr11.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd11
			// 
			resources.ApplyResources(this.radCriteriaAnd11, "radCriteriaAnd11");
			this.radCriteriaAnd11.Checked = true;
			this.radCriteriaAnd11.Name = "radCriteriaAnd11";
			this.radCriteriaAnd11.TabStop = true;
			this.radCriteriaAnd11.UseVisualStyleBackColor = true;
			this.radCriteriaAnd11.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd11_CheckedChanged);
			// 
			// txtCriteriaText11
			// 
			resources.ApplyResources(this.txtCriteriaText11, "txtCriteriaText11");
			this.txtCriteriaText11.Name = "txtCriteriaText11";
			this.txtCriteriaText11.TextChanged += new System.EventHandler(this.TxtCriteriaText11_TextChanged);
			// 
			// cbxCriteriaItem11
			// 
			this.cbxCriteriaItem11.FormattingEnabled = true;
			this.cbxCriteriaItem11.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem11.Items"),
            resources.GetString("cbxCriteriaItem11.Items1"),
            resources.GetString("cbxCriteriaItem11.Items2"),
            resources.GetString("cbxCriteriaItem11.Items3"),
            resources.GetString("cbxCriteriaItem11.Items4"),
            resources.GetString("cbxCriteriaItem11.Items5"),
            resources.GetString("cbxCriteriaItem11.Items6"),
            resources.GetString("cbxCriteriaItem11.Items7"),
            resources.GetString("cbxCriteriaItem11.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem11, "cbxCriteriaItem11");
			this.cbxCriteriaItem11.Name = "cbxCriteriaItem11";
			this.cbxCriteriaItem11.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem11_SelectedIndexChanged);
			this.cbxCriteriaItem11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem11_KeyPress);
			// 
			// chkCriteria12
			// 
			resources.ApplyResources(this.chkCriteria12, "chkCriteria12");
			this.chkCriteria12.Name = "chkCriteria12";
			this.chkCriteria12.UseVisualStyleBackColor = true;
			this.chkCriteria12.CheckedChanged += new System.EventHandler(this.ChkCriteria12_CheckedChanged);
			// 
			// chkCriteria11
			// 
			resources.ApplyResources(this.chkCriteria11, "chkCriteria11");
			this.chkCriteria11.Name = "chkCriteria11";
			this.chkCriteria11.UseVisualStyleBackColor = true;
			this.chkCriteria11.CheckedChanged += new System.EventHandler(this.ChkCriteria11_CheckedChanged);
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.SystemColors.Control;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox3, "textBox3");
			this.textBox3.Name = "textBox3";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.Control;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			// 
			// cbxCriteriaItem10
			// 
			resources.ApplyResources(this.cbxCriteriaItem10, "cbxCriteriaItem10");
			this.cbxCriteriaItem10.FormattingEnabled = true;
			this.cbxCriteriaItem10.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem10.Items"),
            resources.GetString("cbxCriteriaItem10.Items1"),
            resources.GetString("cbxCriteriaItem10.Items2"),
            resources.GetString("cbxCriteriaItem10.Items3"),
            resources.GetString("cbxCriteriaItem10.Items4"),
            resources.GetString("cbxCriteriaItem10.Items5"),
            resources.GetString("cbxCriteriaItem10.Items6"),
            resources.GetString("cbxCriteriaItem10.Items7"),
            resources.GetString("cbxCriteriaItem10.Items8")});
			this.cbxCriteriaItem10.Name = "cbxCriteriaItem10";
			this.cbxCriteriaItem10.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem10_SelectedIndexChanged);
			this.cbxCriteriaItem10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem10_KeyPress);
			// 
			// txtCriteriaText10
			// 
			resources.ApplyResources(this.txtCriteriaText10, "txtCriteriaText10");
			this.txtCriteriaText10.Name = "txtCriteriaText10";
			this.txtCriteriaText10.TextChanged += new System.EventHandler(this.TxtCriteriaText10_TextChanged);
			// 
			// tpCriteria2
			// 
			this.tpCriteria2.BackColor = System.Drawing.SystemColors.Control;
			this.tpCriteria2.Controls.Add(this.gbxCriteria2);
			resources.ApplyResources(this.tpCriteria2, "tpCriteria2");
			this.tpCriteria2.Name = "tpCriteria2";
			// 
			// gbxCriteria2
			// 
			this.gbxCriteria2.Controls.Add(this.pnlCriteria22);
			this.gbxCriteria2.Controls.Add(this.pnlCriteria21);
			this.gbxCriteria2.Controls.Add(this.chkCriteria22);
			this.gbxCriteria2.Controls.Add(this.chkCriteria21);
			this.gbxCriteria2.Controls.Add(this.textBox5);
			this.gbxCriteria2.Controls.Add(this.textBox6);
			this.gbxCriteria2.Controls.Add(this.cbxCriteriaItem20);
			this.gbxCriteria2.Controls.Add(this.txtCriteriaText20);
			resources.ApplyResources(this.gbxCriteria2, "gbxCriteria2");
			this.gbxCriteria2.Name = "gbxCriteria2";
			this.gbxCriteria2.TabStop = false;
			// 
			// pnlCriteria22
			// 
			this.pnlCriteria22.Controls.Add(this.radCriteriaOr22);
			this.pnlCriteria22.Controls.Add(this.radCriteriaAnd22);
			this.pnlCriteria22.Controls.Add(this.txtCriteriaText22);
			this.pnlCriteria22.Controls.Add(this.cbxCriteriaItem22);
			resources.ApplyResources(this.pnlCriteria22, "pnlCriteria22");
			this.pnlCriteria22.Name = "pnlCriteria22";
			// 
			// radCriteriaOr22
			// 
			resources.ApplyResources(this.radCriteriaOr22, "radCriteriaOr22");
			this.radCriteriaOr22.Name = "radCriteriaOr22";
			this.radCriteriaOr22.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd22
			// 
			resources.ApplyResources(this.radCriteriaAnd22, "radCriteriaAnd22");
			this.radCriteriaAnd22.Checked = true;
			this.radCriteriaAnd22.Name = "radCriteriaAnd22";
			this.radCriteriaAnd22.TabStop = true;
			this.radCriteriaAnd22.UseVisualStyleBackColor = true;
			this.radCriteriaAnd22.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd22_CheckedChanged);
			// 
			// txtCriteriaText22
			// 
			resources.ApplyResources(this.txtCriteriaText22, "txtCriteriaText22");
			this.txtCriteriaText22.Name = "txtCriteriaText22";
			this.txtCriteriaText22.TextChanged += new System.EventHandler(this.TxtCriteriaText22_TextChanged);
			// 
			// cbxCriteriaItem22
			// 
			this.cbxCriteriaItem22.FormattingEnabled = true;
			this.cbxCriteriaItem22.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem22.Items"),
            resources.GetString("cbxCriteriaItem22.Items1"),
            resources.GetString("cbxCriteriaItem22.Items2"),
            resources.GetString("cbxCriteriaItem22.Items3"),
            resources.GetString("cbxCriteriaItem22.Items4"),
            resources.GetString("cbxCriteriaItem22.Items5"),
            resources.GetString("cbxCriteriaItem22.Items6"),
            resources.GetString("cbxCriteriaItem22.Items7"),
            resources.GetString("cbxCriteriaItem22.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem22, "cbxCriteriaItem22");
			this.cbxCriteriaItem22.Name = "cbxCriteriaItem22";
			this.cbxCriteriaItem22.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem22_SelectedIndexChanged);
			this.cbxCriteriaItem22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem22_KeyPress);
			// 
			// pnlCriteria21
			// 
			this.pnlCriteria21.Controls.Add(this.radCriteriaOr21);
			this.pnlCriteria21.Controls.Add(this.radCriteriaAnd21);
			this.pnlCriteria21.Controls.Add(this.txtCriteriaText21);
			this.pnlCriteria21.Controls.Add(this.cbxCriteriaItem21);
			resources.ApplyResources(this.pnlCriteria21, "pnlCriteria21");
			this.pnlCriteria21.Name = "pnlCriteria21";
			// 
			// radCriteriaOr21
			// 
			resources.ApplyResources(this.radCriteriaOr21, "radCriteriaOr21");
			this.radCriteriaOr21.Name = "radCriteriaOr21";
			this.radCriteriaOr21.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd21
			// 
			resources.ApplyResources(this.radCriteriaAnd21, "radCriteriaAnd21");
			this.radCriteriaAnd21.Checked = true;
			this.radCriteriaAnd21.Name = "radCriteriaAnd21";
			this.radCriteriaAnd21.TabStop = true;
			this.radCriteriaAnd21.UseVisualStyleBackColor = true;
			this.radCriteriaAnd21.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd21_CheckedChanged);
			// 
			// txtCriteriaText21
			// 
			resources.ApplyResources(this.txtCriteriaText21, "txtCriteriaText21");
			this.txtCriteriaText21.Name = "txtCriteriaText21";
			this.txtCriteriaText21.TextChanged += new System.EventHandler(this.TxtCriteriaText21_TextChanged);
			// 
			// cbxCriteriaItem21
			// 
			this.cbxCriteriaItem21.FormattingEnabled = true;
			this.cbxCriteriaItem21.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem21.Items"),
            resources.GetString("cbxCriteriaItem21.Items1"),
            resources.GetString("cbxCriteriaItem21.Items2"),
            resources.GetString("cbxCriteriaItem21.Items3"),
            resources.GetString("cbxCriteriaItem21.Items4"),
            resources.GetString("cbxCriteriaItem21.Items5"),
            resources.GetString("cbxCriteriaItem21.Items6"),
            resources.GetString("cbxCriteriaItem21.Items7"),
            resources.GetString("cbxCriteriaItem21.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem21, "cbxCriteriaItem21");
			this.cbxCriteriaItem21.Name = "cbxCriteriaItem21";
			this.cbxCriteriaItem21.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem21_SelectedIndexChanged);
			this.cbxCriteriaItem21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem21_KeyPress);
			// 
			// chkCriteria22
			// 
			resources.ApplyResources(this.chkCriteria22, "chkCriteria22");
			this.chkCriteria22.Name = "chkCriteria22";
			this.chkCriteria22.UseVisualStyleBackColor = true;
			this.chkCriteria22.CheckedChanged += new System.EventHandler(this.ChkCriteria22_CheckedChanged);
			// 
			// chkCriteria21
			// 
			resources.ApplyResources(this.chkCriteria21, "chkCriteria21");
			this.chkCriteria21.Name = "chkCriteria21";
			this.chkCriteria21.UseVisualStyleBackColor = true;
			this.chkCriteria21.CheckedChanged += new System.EventHandler(this.ChkCriteria21_CheckedChanged);
			// 
			// textBox5
			// 
			this.textBox5.BackColor = System.Drawing.SystemColors.Control;
			this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox5, "textBox5");
			this.textBox5.Name = "textBox5";
			// 
			// textBox6
			// 
			this.textBox6.BackColor = System.Drawing.SystemColors.Control;
			this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox6, "textBox6");
			this.textBox6.Name = "textBox6";
			// 
			// cbxCriteriaItem20
			// 
			this.cbxCriteriaItem20.FormattingEnabled = true;
			this.cbxCriteriaItem20.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem20.Items"),
            resources.GetString("cbxCriteriaItem20.Items1"),
            resources.GetString("cbxCriteriaItem20.Items2"),
            resources.GetString("cbxCriteriaItem20.Items3"),
            resources.GetString("cbxCriteriaItem20.Items4"),
            resources.GetString("cbxCriteriaItem20.Items5"),
            resources.GetString("cbxCriteriaItem20.Items6"),
            resources.GetString("cbxCriteriaItem20.Items7"),
            resources.GetString("cbxCriteriaItem20.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem20, "cbxCriteriaItem20");
			this.cbxCriteriaItem20.Name = "cbxCriteriaItem20";
			this.cbxCriteriaItem20.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem20_SelectedIndexChanged);
			this.cbxCriteriaItem20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem20_KeyPress);
			// 
			// txtCriteriaText20
			// 
			resources.ApplyResources(this.txtCriteriaText20, "txtCriteriaText20");
			this.txtCriteriaText20.Name = "txtCriteriaText20";
			this.txtCriteriaText20.TextChanged += new System.EventHandler(this.TxtCriteriaText20_TextChanged);
			// 
			// tpCriteria3
			// 
			this.tpCriteria3.BackColor = System.Drawing.SystemColors.Control;
			this.tpCriteria3.Controls.Add(this.gbxCriteria3);
			resources.ApplyResources(this.tpCriteria3, "tpCriteria3");
			this.tpCriteria3.Name = "tpCriteria3";
			// 
			// gbxCriteria3
			// 
			this.gbxCriteria3.Controls.Add(this.pnlCriteria32);
			this.gbxCriteria3.Controls.Add(this.pnlCriteria31);
			this.gbxCriteria3.Controls.Add(this.chkCriteria32);
			this.gbxCriteria3.Controls.Add(this.chkCriteria31);
			this.gbxCriteria3.Controls.Add(this.textBox10);
			this.gbxCriteria3.Controls.Add(this.textBox11);
			this.gbxCriteria3.Controls.Add(this.cbxCriteriaItem30);
			this.gbxCriteria3.Controls.Add(this.txtCriteriaText30);
			resources.ApplyResources(this.gbxCriteria3, "gbxCriteria3");
			this.gbxCriteria3.Name = "gbxCriteria3";
			this.gbxCriteria3.TabStop = false;
			// 
			// pnlCriteria32
			// 
			this.pnlCriteria32.Controls.Add(this.radCriteriaOr32);
			this.pnlCriteria32.Controls.Add(this.radCriteriaAnd32);
			this.pnlCriteria32.Controls.Add(this.txtCriteriaText32);
			this.pnlCriteria32.Controls.Add(this.cbxCriteriaItem32);
			resources.ApplyResources(this.pnlCriteria32, "pnlCriteria32");
			this.pnlCriteria32.Name = "pnlCriteria32";
			// 
			// radCriteriaOr32
			// 
			resources.ApplyResources(this.radCriteriaOr32, "radCriteriaOr32");
			this.radCriteriaOr32.Name = "radCriteriaOr32";
			this.radCriteriaOr32.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd32
			// 
			resources.ApplyResources(this.radCriteriaAnd32, "radCriteriaAnd32");
			this.radCriteriaAnd32.Checked = true;
			this.radCriteriaAnd32.Name = "radCriteriaAnd32";
			this.radCriteriaAnd32.TabStop = true;
			this.radCriteriaAnd32.UseVisualStyleBackColor = true;
			this.radCriteriaAnd32.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd32_CheckedChanged);
			// 
			// txtCriteriaText32
			// 
			resources.ApplyResources(this.txtCriteriaText32, "txtCriteriaText32");
			this.txtCriteriaText32.Name = "txtCriteriaText32";
			this.txtCriteriaText32.TextChanged += new System.EventHandler(this.TxtCriteriaText32_TextChanged);
			// 
			// cbxCriteriaItem32
			// 
			this.cbxCriteriaItem32.FormattingEnabled = true;
			this.cbxCriteriaItem32.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem32.Items"),
            resources.GetString("cbxCriteriaItem32.Items1"),
            resources.GetString("cbxCriteriaItem32.Items2"),
            resources.GetString("cbxCriteriaItem32.Items3"),
            resources.GetString("cbxCriteriaItem32.Items4"),
            resources.GetString("cbxCriteriaItem32.Items5"),
            resources.GetString("cbxCriteriaItem32.Items6"),
            resources.GetString("cbxCriteriaItem32.Items7"),
            resources.GetString("cbxCriteriaItem32.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem32, "cbxCriteriaItem32");
			this.cbxCriteriaItem32.Name = "cbxCriteriaItem32";
			this.cbxCriteriaItem32.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem32_SelectedIndexChanged);
			this.cbxCriteriaItem32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem32_KeyPress);
			// 
			// pnlCriteria31
			// 
			this.pnlCriteria31.Controls.Add(this.radCriteriaOr31);
			this.pnlCriteria31.Controls.Add(this.radCriteriaAnd31);
			this.pnlCriteria31.Controls.Add(this.txtCriteriaText31);
			this.pnlCriteria31.Controls.Add(this.cbxCriteriaItem31);
			resources.ApplyResources(this.pnlCriteria31, "pnlCriteria31");
			this.pnlCriteria31.Name = "pnlCriteria31";
			// 
			// radCriteriaOr31
			// 
			resources.ApplyResources(this.radCriteriaOr31, "radCriteriaOr31");
			this.radCriteriaOr31.Name = "radCriteriaOr31";
			this.radCriteriaOr31.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd31
			// 
			resources.ApplyResources(this.radCriteriaAnd31, "radCriteriaAnd31");
			this.radCriteriaAnd31.Checked = true;
			this.radCriteriaAnd31.Name = "radCriteriaAnd31";
			this.radCriteriaAnd31.TabStop = true;
			this.radCriteriaAnd31.UseVisualStyleBackColor = true;
			this.radCriteriaAnd31.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd31_CheckedChanged);
			// 
			// txtCriteriaText31
			// 
			resources.ApplyResources(this.txtCriteriaText31, "txtCriteriaText31");
			this.txtCriteriaText31.Name = "txtCriteriaText31";
			this.txtCriteriaText31.TextChanged += new System.EventHandler(this.TxtCriteriaText31_TextChanged);
			// 
			// cbxCriteriaItem31
			// 
			this.cbxCriteriaItem31.FormattingEnabled = true;
			this.cbxCriteriaItem31.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem31.Items"),
            resources.GetString("cbxCriteriaItem31.Items1"),
            resources.GetString("cbxCriteriaItem31.Items2"),
            resources.GetString("cbxCriteriaItem31.Items3"),
            resources.GetString("cbxCriteriaItem31.Items4"),
            resources.GetString("cbxCriteriaItem31.Items5"),
            resources.GetString("cbxCriteriaItem31.Items6"),
            resources.GetString("cbxCriteriaItem31.Items7"),
            resources.GetString("cbxCriteriaItem31.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem31, "cbxCriteriaItem31");
			this.cbxCriteriaItem31.Name = "cbxCriteriaItem31";
			this.cbxCriteriaItem31.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem31_SelectedIndexChanged);
			this.cbxCriteriaItem31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem31_KeyPress);
			// 
			// chkCriteria32
			// 
			resources.ApplyResources(this.chkCriteria32, "chkCriteria32");
			this.chkCriteria32.Name = "chkCriteria32";
			this.chkCriteria32.UseVisualStyleBackColor = true;
			this.chkCriteria32.CheckedChanged += new System.EventHandler(this.ChkCriteria32_CheckedChanged);
			// 
			// chkCriteria31
			// 
			resources.ApplyResources(this.chkCriteria31, "chkCriteria31");
			this.chkCriteria31.Name = "chkCriteria31";
			this.chkCriteria31.UseVisualStyleBackColor = true;
			this.chkCriteria31.CheckedChanged += new System.EventHandler(this.ChkCriteria31_CheckedChanged);
			// 
			// textBox10
			// 
			this.textBox10.BackColor = System.Drawing.SystemColors.Control;
			this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox10, "textBox10");
			this.textBox10.Name = "textBox10";
			// 
			// textBox11
			// 
			this.textBox11.BackColor = System.Drawing.SystemColors.Control;
			this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox11, "textBox11");
			this.textBox11.Name = "textBox11";
			// 
			// cbxCriteriaItem30
			// 
			this.cbxCriteriaItem30.FormattingEnabled = true;
			this.cbxCriteriaItem30.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem30.Items"),
            resources.GetString("cbxCriteriaItem30.Items1"),
            resources.GetString("cbxCriteriaItem30.Items2"),
            resources.GetString("cbxCriteriaItem30.Items3"),
            resources.GetString("cbxCriteriaItem30.Items4"),
            resources.GetString("cbxCriteriaItem30.Items5"),
            resources.GetString("cbxCriteriaItem30.Items6"),
            resources.GetString("cbxCriteriaItem30.Items7"),
            resources.GetString("cbxCriteriaItem30.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem30, "cbxCriteriaItem30");
			this.cbxCriteriaItem30.Name = "cbxCriteriaItem30";
			this.cbxCriteriaItem30.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem30_SelectedIndexChanged);
			this.cbxCriteriaItem30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem30_KeyPress);
			// 
			// txtCriteriaText30
			// 
			resources.ApplyResources(this.txtCriteriaText30, "txtCriteriaText30");
			this.txtCriteriaText30.Name = "txtCriteriaText30";
			this.txtCriteriaText30.TextChanged += new System.EventHandler(this.TxtCriteriaText30_TextChanged);
			// 
			// tpCriteria4
			// 
			this.tpCriteria4.BackColor = System.Drawing.SystemColors.Control;
			this.tpCriteria4.Controls.Add(this.gbxCriteria4);
			resources.ApplyResources(this.tpCriteria4, "tpCriteria4");
			this.tpCriteria4.Name = "tpCriteria4";
			// 
			// gbxCriteria4
			// 
			this.gbxCriteria4.Controls.Add(this.pnlCriteria42);
			this.gbxCriteria4.Controls.Add(this.pnlCriteria41);
			this.gbxCriteria4.Controls.Add(this.chkCriteria42);
			this.gbxCriteria4.Controls.Add(this.chkCriteria41);
			this.gbxCriteria4.Controls.Add(this.textBox15);
			this.gbxCriteria4.Controls.Add(this.textBox16);
			this.gbxCriteria4.Controls.Add(this.cbxCriteriaItem40);
			this.gbxCriteria4.Controls.Add(this.txtCriteriaText40);
			resources.ApplyResources(this.gbxCriteria4, "gbxCriteria4");
			this.gbxCriteria4.Name = "gbxCriteria4";
			this.gbxCriteria4.TabStop = false;
			// 
			// pnlCriteria42
			// 
			this.pnlCriteria42.Controls.Add(this.radCriteriaOr42);
			this.pnlCriteria42.Controls.Add(this.radCriteriaAnd42);
			this.pnlCriteria42.Controls.Add(this.txtCriteriaText42);
			this.pnlCriteria42.Controls.Add(this.cbxCriteriaItem42);
			resources.ApplyResources(this.pnlCriteria42, "pnlCriteria42");
			this.pnlCriteria42.Name = "pnlCriteria42";
			// 
			// radCriteriaOr42
			// 
			resources.ApplyResources(this.radCriteriaOr42, "radCriteriaOr42");
			this.radCriteriaOr42.Name = "radCriteriaOr42";
			this.radCriteriaOr42.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd42
			// 
			resources.ApplyResources(this.radCriteriaAnd42, "radCriteriaAnd42");
			this.radCriteriaAnd42.Checked = true;
			this.radCriteriaAnd42.Name = "radCriteriaAnd42";
			this.radCriteriaAnd42.TabStop = true;
			this.radCriteriaAnd42.UseVisualStyleBackColor = true;
			this.radCriteriaAnd42.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd42_CheckedChanged);
			// 
			// txtCriteriaText42
			// 
			resources.ApplyResources(this.txtCriteriaText42, "txtCriteriaText42");
			this.txtCriteriaText42.Name = "txtCriteriaText42";
			this.txtCriteriaText42.TextChanged += new System.EventHandler(this.TxtCriteriaText42_TextChanged);
			// 
			// cbxCriteriaItem42
			// 
			this.cbxCriteriaItem42.FormattingEnabled = true;
			this.cbxCriteriaItem42.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem42.Items"),
            resources.GetString("cbxCriteriaItem42.Items1"),
            resources.GetString("cbxCriteriaItem42.Items2"),
            resources.GetString("cbxCriteriaItem42.Items3"),
            resources.GetString("cbxCriteriaItem42.Items4"),
            resources.GetString("cbxCriteriaItem42.Items5"),
            resources.GetString("cbxCriteriaItem42.Items6"),
            resources.GetString("cbxCriteriaItem42.Items7"),
            resources.GetString("cbxCriteriaItem42.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem42, "cbxCriteriaItem42");
			this.cbxCriteriaItem42.Name = "cbxCriteriaItem42";
			this.cbxCriteriaItem42.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem42_SelectedIndexChanged);
			this.cbxCriteriaItem42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem42_KeyPress);
			// 
			// pnlCriteria41
			// 
			this.pnlCriteria41.Controls.Add(this.radCriteriaOr41);
			this.pnlCriteria41.Controls.Add(this.radCriteriaAnd41);
			this.pnlCriteria41.Controls.Add(this.txtCriteriaText41);
			this.pnlCriteria41.Controls.Add(this.cbxCriteriaItem41);
			resources.ApplyResources(this.pnlCriteria41, "pnlCriteria41");
			this.pnlCriteria41.Name = "pnlCriteria41";
			// 
			// radCriteriaOr41
			// 
			resources.ApplyResources(this.radCriteriaOr41, "radCriteriaOr41");
			this.radCriteriaOr41.Name = "radCriteriaOr41";
			this.radCriteriaOr41.UseVisualStyleBackColor = true;
			// 
			// radCriteriaAnd41
			// 
			resources.ApplyResources(this.radCriteriaAnd41, "radCriteriaAnd41");
			this.radCriteriaAnd41.Checked = true;
			this.radCriteriaAnd41.Name = "radCriteriaAnd41";
			this.radCriteriaAnd41.TabStop = true;
			this.radCriteriaAnd41.UseVisualStyleBackColor = true;
			this.radCriteriaAnd41.CheckedChanged += new System.EventHandler(this.RadCriteriaAnd41_CheckedChanged);
			// 
			// txtCriteriaText41
			// 
			resources.ApplyResources(this.txtCriteriaText41, "txtCriteriaText41");
			this.txtCriteriaText41.Name = "txtCriteriaText41";
			this.txtCriteriaText41.TextChanged += new System.EventHandler(this.TxtCriteriaText41_TextChanged);
			// 
			// cbxCriteriaItem41
			// 
			this.cbxCriteriaItem41.FormattingEnabled = true;
			this.cbxCriteriaItem41.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem41.Items"),
            resources.GetString("cbxCriteriaItem41.Items1"),
            resources.GetString("cbxCriteriaItem41.Items2"),
            resources.GetString("cbxCriteriaItem41.Items3"),
            resources.GetString("cbxCriteriaItem41.Items4"),
            resources.GetString("cbxCriteriaItem41.Items5"),
            resources.GetString("cbxCriteriaItem41.Items6"),
            resources.GetString("cbxCriteriaItem41.Items7"),
            resources.GetString("cbxCriteriaItem41.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem41, "cbxCriteriaItem41");
			this.cbxCriteriaItem41.Name = "cbxCriteriaItem41";
			this.cbxCriteriaItem41.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem41_SelectedIndexChanged);
			this.cbxCriteriaItem41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem41_KeyPress);
			// 
			// chkCriteria42
			// 
			resources.ApplyResources(this.chkCriteria42, "chkCriteria42");
			this.chkCriteria42.Name = "chkCriteria42";
			this.chkCriteria42.UseVisualStyleBackColor = true;
			this.chkCriteria42.CheckedChanged += new System.EventHandler(this.ChkCriteria42_CheckedChanged);
			// 
			// chkCriteria41
			// 
			resources.ApplyResources(this.chkCriteria41, "chkCriteria41");
			this.chkCriteria41.Name = "chkCriteria41";
			this.chkCriteria41.UseVisualStyleBackColor = true;
			this.chkCriteria41.CheckedChanged += new System.EventHandler(this.ChkCriteria41_CheckedChanged);
			// 
			// textBox15
			// 
			this.textBox15.BackColor = System.Drawing.SystemColors.Control;
			this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox15, "textBox15");
			this.textBox15.Name = "textBox15";
			// 
			// textBox16
			// 
			this.textBox16.BackColor = System.Drawing.SystemColors.Control;
			this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox16, "textBox16");
			this.textBox16.Name = "textBox16";
			// 
			// cbxCriteriaItem40
			// 
			this.cbxCriteriaItem40.FormattingEnabled = true;
			this.cbxCriteriaItem40.Items.AddRange(new object[] {
            resources.GetString("cbxCriteriaItem40.Items"),
            resources.GetString("cbxCriteriaItem40.Items1"),
            resources.GetString("cbxCriteriaItem40.Items2"),
            resources.GetString("cbxCriteriaItem40.Items3"),
            resources.GetString("cbxCriteriaItem40.Items4"),
            resources.GetString("cbxCriteriaItem40.Items5"),
            resources.GetString("cbxCriteriaItem40.Items6"),
            resources.GetString("cbxCriteriaItem40.Items7"),
            resources.GetString("cbxCriteriaItem40.Items8")});
			resources.ApplyResources(this.cbxCriteriaItem40, "cbxCriteriaItem40");
			this.cbxCriteriaItem40.Name = "cbxCriteriaItem40";
			this.cbxCriteriaItem40.SelectedIndexChanged += new System.EventHandler(this.CbxCriteriaItem40_SelectedIndexChanged);
			this.cbxCriteriaItem40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteriaItem40_KeyPress);
			// 
			// txtCriteriaText40
			// 
			resources.ApplyResources(this.txtCriteriaText40, "txtCriteriaText40");
			this.txtCriteriaText40.Name = "txtCriteriaText40";
			this.txtCriteriaText40.TextChanged += new System.EventHandler(this.TxtCriteriaText40_TextChanged);
			// 
			// tabForAction
			// 
			resources.ApplyResources(this.tabForAction, "tabForAction");
			this.tabForAction.Controls.Add(this.tabPage5);
			this.tabForAction.Controls.Add(this.tabPage6);
			this.tabForAction.Controls.Add(this.tabPage7);
			this.tabForAction.Controls.Add(this.tabPage8);
			this.tabForAction.Name = "tabForAction";
			this.tabForAction.SelectedIndex = 0;
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage5.Controls.Add(this.label3);
			this.tabPage5.Controls.Add(this.txtDestination);
			this.tabPage5.Controls.Add(this.btnDestinationFolder);
			resources.ApplyResources(this.tabPage5, "tabPage5");
			this.tabPage5.Name = "tabPage5";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtDestination
			// 
			resources.ApplyResources(this.txtDestination, "txtDestination");
			this.txtDestination.Name = "txtDestination";
			this.txtDestination.TextChanged += new System.EventHandler(this.TxtDestination_TextChanged);
			// 
			// btnDestinationFolder
			// 
			resources.ApplyResources(this.btnDestinationFolder, "btnDestinationFolder");
			this.btnDestinationFolder.Name = "btnDestinationFolder";
			this.btnDestinationFolder.UseVisualStyleBackColor = true;
			this.btnDestinationFolder.Click += new System.EventHandler(this.BtnDestinationFolder_Click);
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage6.Controls.Add(this.btnCloseWithoutSaving);
			this.tabPage6.Controls.Add(this.btnCloseAndSave);
			this.tabPage6.Controls.Add(this.btnKeepOpen);
			resources.ApplyResources(this.tabPage6, "tabPage6");
			this.tabPage6.Name = "tabPage6";
			// 
			// btnCloseWithoutSaving
			// 
			resources.ApplyResources(this.btnCloseWithoutSaving, "btnCloseWithoutSaving");
			this.btnCloseWithoutSaving.BackgroundImage = Resources.btnNormal;
			this.btnCloseWithoutSaving.FlatAppearance.BorderSize = 0;
			this.btnCloseWithoutSaving.Name = "btnCloseWithoutSaving";
			this.btnCloseWithoutSaving.UseVisualStyleBackColor = true;
			this.btnCloseWithoutSaving.Click += new System.EventHandler(this.BtnCloseWithoutSaving_Click);
			// 
			// btnCloseAndSave
			// 
			resources.ApplyResources(this.btnCloseAndSave, "btnCloseAndSave");
			this.btnCloseAndSave.BackgroundImage = Resources.btnNormal;
			this.btnCloseAndSave.FlatAppearance.BorderSize = 0;
			this.btnCloseAndSave.Name = "btnCloseAndSave";
			this.btnCloseAndSave.UseVisualStyleBackColor = true;
			this.btnCloseAndSave.Click += new System.EventHandler(this.BtnCloseAndSave_Click);
			// 
			// btnKeepOpen
			// 
			resources.ApplyResources(this.btnKeepOpen, "btnKeepOpen");
			this.btnKeepOpen.BackgroundImage = Resources.btnDefault;
			this.btnKeepOpen.FlatAppearance.BorderSize = 0;
			this.btnKeepOpen.Name = "btnKeepOpen";
			this.btnKeepOpen.UseVisualStyleBackColor = true;
			this.btnKeepOpen.Click += new System.EventHandler(this.BtnKeepOpen_Click);
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage7.Controls.Add(this.txtRange);
			this.tabPage7.Controls.Add(this.label6);
			this.tabPage7.Controls.Add(this.txtSheetName);
			this.tabPage7.Controls.Add(this.label5);
			resources.ApplyResources(this.tabPage7, "tabPage7");
			this.tabPage7.Name = "tabPage7";
			// 
			// txtRange
			// 
			resources.ApplyResources(this.txtRange, "txtRange");
			this.txtRange.Name = "txtRange";
			this.txtRange.TextChanged += new System.EventHandler(this.TxtRange_TextChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtSheetName
			// 
			resources.ApplyResources(this.txtSheetName, "txtSheetName");
			this.txtSheetName.Name = "txtSheetName";
			this.txtSheetName.TextChanged += new System.EventHandler(this.TxtSheetName_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// tabPage8
			// 
			this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage8.Controls.Add(this.btnCloseWithoutSavingM);
			this.tabPage8.Controls.Add(this.btnCloseAndSaveM);
			this.tabPage8.Controls.Add(this.btnKeepOpenM);
			this.tabPage8.Controls.Add(this.label9);
			this.tabPage8.Controls.Add(this.txtToSheet);
			this.tabPage8.Controls.Add(this.label7);
			this.tabPage8.Controls.Add(this.txtFromSheet);
			this.tabPage8.Controls.Add(this.label8);
			resources.ApplyResources(this.tabPage8, "tabPage8");
			this.tabPage8.Name = "tabPage8";
			// 
			// btnCloseWithoutSavingM
			// 
			resources.ApplyResources(this.btnCloseWithoutSavingM, "btnCloseWithoutSavingM");
			this.btnCloseWithoutSavingM.BackgroundImage = Resources.btnNormal;
			this.btnCloseWithoutSavingM.FlatAppearance.BorderSize = 0;
			this.btnCloseWithoutSavingM.Name = "btnCloseWithoutSavingM";
			this.btnCloseWithoutSavingM.UseVisualStyleBackColor = true;
			this.btnCloseWithoutSavingM.Click += new System.EventHandler(this.BtnCloseWithoutSavingM_Click);
			// 
			// btnCloseAndSaveM
			// 
			resources.ApplyResources(this.btnCloseAndSaveM, "btnCloseAndSaveM");
			this.btnCloseAndSaveM.BackgroundImage = Resources.btnNormal;
			this.btnCloseAndSaveM.FlatAppearance.BorderSize = 0;
			this.btnCloseAndSaveM.Name = "btnCloseAndSaveM";
			this.btnCloseAndSaveM.UseVisualStyleBackColor = true;
			this.btnCloseAndSaveM.Click += new System.EventHandler(this.BtnCloseAndSaveM_Click);
			// 
			// btnKeepOpenM
			// 
			resources.ApplyResources(this.btnKeepOpenM, "btnKeepOpenM");
			this.btnKeepOpenM.BackgroundImage = Resources.btnDefault;
			this.btnKeepOpenM.FlatAppearance.BorderSize = 0;
			this.btnKeepOpenM.Name = "btnKeepOpenM";
			this.btnKeepOpenM.UseVisualStyleBackColor = true;
			this.btnKeepOpenM.Click += new System.EventHandler(this.BtnKeepOpenM_Click);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// txtToSheet
			// 
			resources.ApplyResources(this.txtToSheet, "txtToSheet");
			this.txtToSheet.Name = "txtToSheet";
			this.txtToSheet.TextChanged += new System.EventHandler(this.TxtToSheet_TextChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txtFromSheet
			// 
			resources.ApplyResources(this.txtFromSheet, "txtFromSheet");
			this.txtFromSheet.Name = "txtFromSheet";
			this.txtFromSheet.TextChanged += new System.EventHandler(this.TxtFromSheet_TextChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// lblChooseAction
			// 
			resources.ApplyResources(this.lblChooseAction, "lblChooseAction");
			this.lblChooseAction.Name = "lblChooseAction";
			// 
			// chkExcludeThisWorkbook
			// 
			resources.ApplyResources(this.chkExcludeThisWorkbook, "chkExcludeThisWorkbook");
			this.chkExcludeThisWorkbook.Checked = true;
			this.chkExcludeThisWorkbook.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkExcludeThisWorkbook.Name = "chkExcludeThisWorkbook";
			this.chkExcludeThisWorkbook.UseVisualStyleBackColor = true;
			this.chkExcludeThisWorkbook.CheckedChanged += new System.EventHandler(this.ChkExcludeThisWorkbook_CheckedChanged);
			// 
			// cbxAction
			// 
			this.cbxAction.FormattingEnabled = true;
			this.cbxAction.Items.AddRange(new object[] {
            resources.GetString("cbxAction.Items"),
            resources.GetString("cbxAction.Items1"),
            resources.GetString("cbxAction.Items2"),
            resources.GetString("cbxAction.Items3"),
            resources.GetString("cbxAction.Items4"),
            resources.GetString("cbxAction.Items5"),
            resources.GetString("cbxAction.Items6")});
			resources.ApplyResources(this.cbxAction, "cbxAction");
			this.cbxAction.Name = "cbxAction";
			this.cbxAction.SelectedIndexChanged += new System.EventHandler(this.CbxAction_SelectedIndexChanged);
			this.cbxAction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxAction_KeyPress);
			// 
			// btnInsert
			// 
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// btnCopy
			// 
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
			// 
			// lblFiles
			// 
			resources.ApplyResources(this.lblFiles, "lblFiles");
			this.lblFiles.Name = "lblFiles";
			// 
			// cbxFileCriteria
			// 
			this.cbxFileCriteria.FormattingEnabled = true;
			this.cbxFileCriteria.Items.AddRange(new object[] {
            resources.GetString("cbxFileCriteria.Items"),
            resources.GetString("cbxFileCriteria.Items1"),
            resources.GetString("cbxFileCriteria.Items2"),
            resources.GetString("cbxFileCriteria.Items3")});
			resources.ApplyResources(this.cbxFileCriteria, "cbxFileCriteria");
			this.cbxFileCriteria.Name = "cbxFileCriteria";
			this.cbxFileCriteria.SelectedIndexChanged += new System.EventHandler(this.CbxFileCriteria_SelectedIndexChanged);
			this.cbxFileCriteria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxFileCriteria_KeyPress);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkShowCodePreview);
			this.panel1.Controls.Add(this.lblSubName);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.lblFolderName);
			this.panel1.Controls.Add(this.cbxFileCriteria);
			this.panel1.Controls.Add(this.chkSubFolders);
			this.panel1.Controls.Add(this.lblFiles);
			this.panel1.Controls.Add(this.txtSubName);
			this.panel1.Controls.Add(this.txtFolder);
			this.panel1.Controls.Add(this.btnSelectFolder);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// chkShowCodePreview
			// 
			resources.ApplyResources(this.chkShowCodePreview, "chkShowCodePreview");
			this.chkShowCodePreview.Checked = true;
			this.chkShowCodePreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowCodePreview.Name = "chkShowCodePreview";
			this.chkShowCodePreview.UseVisualStyleBackColor = true;
			this.chkShowCodePreview.CheckedChanged += new System.EventHandler(this.ChkShowCodePreview_CheckedChanged);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.gbxMain);
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnInsert);
			this.panel3.Controls.Add(this.btnClose);
			this.panel3.Controls.Add(this.btnCopy);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 1000000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.tableLayoutPanel2);
			this.panel4.Name = "panel4";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// panel5
			// 
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Controls.Add(this.gbxCodeViewer);
			this.panel5.Name = "panel5";
			// 
			// gbxCodeViewer
			// 
			this.gbxCodeViewer.Controls.Add(this.txtCode);
			resources.ApplyResources(this.gbxCodeViewer, "gbxCodeViewer");
			this.gbxCodeViewer.Name = "gbxCodeViewer";
			this.gbxCodeViewer.TabStop = false;
			// 
			// txtCode
			// 
			this.txtCode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			this.txtCode.ReadOnly = true;
			// 
			// FrmFile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFile";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmFile_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFile_FormClosing);
			this.Load += new System.EventHandler(this.FrmFile_Load);
			this.gbxMain.ResumeLayout(false);
			this.gbxMain.PerformLayout();
			this.tcCriteria.ResumeLayout(false);
			this.tpCriteria1.ResumeLayout(false);
			this.gbxCriteria1.ResumeLayout(false);
			this.gbxCriteria1.PerformLayout();
			this.pnlCriteria12.ResumeLayout(false);
			this.pnlCriteria12.PerformLayout();
			this.pnlCriteria11.ResumeLayout(false);
			this.pnlCriteria11.PerformLayout();
			this.tpCriteria2.ResumeLayout(false);
			this.gbxCriteria2.ResumeLayout(false);
			this.gbxCriteria2.PerformLayout();
			this.pnlCriteria22.ResumeLayout(false);
			this.pnlCriteria22.PerformLayout();
			this.pnlCriteria21.ResumeLayout(false);
			this.pnlCriteria21.PerformLayout();
			this.tpCriteria3.ResumeLayout(false);
			this.gbxCriteria3.ResumeLayout(false);
			this.gbxCriteria3.PerformLayout();
			this.pnlCriteria32.ResumeLayout(false);
			this.pnlCriteria32.PerformLayout();
			this.pnlCriteria31.ResumeLayout(false);
			this.pnlCriteria31.PerformLayout();
			this.tpCriteria4.ResumeLayout(false);
			this.gbxCriteria4.ResumeLayout(false);
			this.gbxCriteria4.PerformLayout();
			this.pnlCriteria42.ResumeLayout(false);
			this.pnlCriteria42.PerformLayout();
			this.pnlCriteria41.ResumeLayout(false);
			this.pnlCriteria41.PerformLayout();
			this.tabForAction.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.gbxCodeViewer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
