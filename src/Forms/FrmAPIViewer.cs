/*
 * A tool window that reads a text resource of VBA-style declarations into three name-keyed tables:
 * constants, Declare procedures and Type blocks. It lists the names of the chosen kind and builds
 * up a block of text from the picked entries, each with a Public or Private prefix. That text can
 * be copied to the clipboard or handed to the Connect object for insertion. LoadAPI runs once,
 * from the constructor. ShowDlg must run before Insert, because it supplies connect. Closing only
 * hides the form unless ForceClose was called, so one instance and its parsed tables are reused.
 */
using System.Collections.Generic;
using ValneTec.Utils;
using ValneTec.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Forms
{
	public class FrmAPIViewer : Form
	{
		private Label lblAPIType;
		private ComboBox cbxAPIType;
		private Label lblFind;
		private TextBox txtFind;
		private Label lblItems;
		private ListBox lstItem;
		private Label lblSelectedItems;
		private TextBox txtSelectedItems;
		private Button btnAdd;
		private GroupBox gbxScope;
		private RadioButton optPrivate;
		private RadioButton optPublic;
		private Button btnRemove;
		private Button btnClear;
		private Button btnInsert;
		private Button btnCopy;
		/// <summary>
		/// Taken from the first ShowDlg call that passes a non-null value; later arguments are
		/// ignored.
		/// </summary>
		private Connect connect = null;
		public bool bForceClose = false;
        private bool bIsX64 = false;
        /// <summary>
        /// The three tables are keyed by the name each Get*Name helper extracts; when a name
        /// repeats, the first definition wins.
        /// </summary>
        Dictionary<string, string> dicConst = new Dictionary<string, string>();
		Dictionary<string, string> dicDec = new Dictionary<string, string>();
		Dictionary<string, string> dicType = new Dictionary<string, string>();
		/// <summary>
		/// Holds the entries shown in txtSelectedItems, in display order, where they are joined by
		/// two NewLines; BtnRemove maps the caret position back to an index in this list.
		/// </summary>
		List<string> lstCode = new List<string>();
		private IContainer components = null;

		public FrmAPIViewer()
		{
			InitializeComponent();
			LoadAPI();
        }

		/// <summary>
		/// Parses line by line: Const and Declare lines are stored whole, minus any trailing
		/// comment, while a line starting with Type opens a block that gathers lines until End
		/// Type.
		/// </summary>
		private void LoadAPI()
		{
            string strAPI = Resources.Win32Api;
            string[] str = StringUtils.GetLines(strAPI);
			bool bTypeActive = false;
			string strTypeName = "";
			string strTypeString = "";
			foreach(string strline in str)
			{
				string newLine = strline.Trim();
				if (newLine == "") continue;								//空の行は無視
				// Safe because empty lines were already skipped; comment lines are dropped even
				// inside a Type block.
				if (newLine.Substring(0, 1) == "'") continue;				//コメント行
				if (newLine.IndexOf("Const") == 0)							//定数。そのまま取り込む
				{
					newLine = RemoveComment(newLine);
					string constName = GetConstName(newLine);
					// Dictionary.Add throws on a duplicate key; the catch keeps the earlier entry.
					try
					{ dicConst.Add(constName, newLine); }
					catch { }
				}
				else if (newLine.IndexOf("Declare") == 0)                   //関数。コメントを削る。
				{
					newLine = RemoveComment(newLine);
					string procName = GetProcName(newLine);
					try
					{ dicDec.Add(procName, newLine); }
					catch { }
				}
				else if (newLine.IndexOf("Type") == 0)						//Type。最後の行まで配列に追加する。
				{
					bTypeActive = true;
					strTypeName = GetTypeName(newLine);
					strTypeString = newLine;
				}
				else if (newLine.IndexOf("End Type") == 0)                  //最後の行で配列に追加する。
				{
					strTypeString = strTypeString + System.Environment.NewLine + newLine;
					try
					{ dicType.Add(strTypeName, strTypeString); }
					catch { }
					bTypeActive = false;
				}
				else														//それ以外で、Type処理中なら追加する。
				{
					if (bTypeActive)
					{
						// Appends the untrimmed line so member lines keep their indentation in the
						// stored block.
						strTypeString = strTypeString + System.Environment.NewLine + strline;
					}
				}
			}
		}

		/// <summary>
		/// Returns everything after the first space, so "Const A = 1" yields the key "A = 1".
		/// </summary>
		private string GetConstName(string strLine)
		{
			int n = strLine.IndexOf(" ");
			strLine = strLine.Substring(n + 1);
			return strLine.Trim();
		}

		/// <summary>
		/// Skips two space-separated words and takes the third, so "Declare Function Foo Lib ..."
		/// yields "Foo".
		/// </summary>
		private string GetProcName(string strLine)
		{
			int n = strLine.IndexOf(" ");                                    //Declare

			strLine = strLine.Substring(n + 1);

			n = strLine.IndexOf(" ");                                           //Function or Sub

			strLine = strLine.Substring(n + 1);

			n = strLine.IndexOf(" ");                                           //procname
			strLine = strLine.Substring(0, n);
			return strLine.Trim();
		}

		/// <summary>
		/// "Type RECT" yields "RECT".
		/// </summary>
		private string GetTypeName(string strLine)
		{
			int n = strLine.IndexOf(" ");
			strLine = strLine.Substring(n + 1);
			return strLine.Trim();
		}

		/// <summary>
		/// Cuts from the first apostrophe to the end of the line.
		/// </summary>
		private string RemoveComment(string strLine)
		{
			int n = strLine.IndexOf("'");
			if (n != -1) strLine = strLine.Substring(0, n);
			return strLine.Trim();
		}

		//UIをリソースにあわせて更新
		private void ReApplyResources()
		{
			// Called from every ShowDlg, so control texts follow the current UI culture each time
			// the window opens.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAPIViewer));
			//
			// resource
			//
			resources.ApplyResources(this.lblAPIType, "lblAPIType");
			resources.ApplyResources(this.lblFind, "lblFind");
			resources.ApplyResources(this.lblItems, "lblItems");
			resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
			resources.ApplyResources(this.btnAdd, "btnAdd");
			resources.ApplyResources(this.gbxScope, "gbxScope");
			resources.ApplyResources(this.btnRemove, "btnRemove");
			resources.ApplyResources(this.btnClear, "btnClear");
			resources.ApplyResources(this.btnInsert, "btnInsert");
			resources.ApplyResources(this.btnCopy, "btnCopy");
			resources.ApplyResources(this, "$this");
		}

		public void ShowDlg(Connect connect=null)
		{
			if (this.connect == null) this.connect = connect;
			ReApplyResources();
			VBE vbe = this.connect.GetVBE();
            //X64システム判別
            bIsX64 = this.connect.Is_64bit();

            //フォームの位置を復帰
            this.connect.RestoreFormLocation(this);

            IWin32Window owner = this.connect.GetMainWindowHandle();

			Show(owner);
			// If the index changes, this raises SelectedIndexChanged, which fills the list with
			// Declare names.
			cbxAPIType.SelectedIndex = 1;
			optPublic.Checked = true;
			txtSelectedItems.Text = "";
			// Each showing starts with an empty selection, and all buttons except Add are
			// disabled.
			lstCode.Clear();
			btnRemove.Enabled = false;
			btnClear.Enabled = false;
			btnInsert.Enabled = false;
			btnCopy.Enabled = false;
		}

		private void CbxAPIType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lstItem.Items.Clear();

			// The list box is Sorted, so names appear in alphabetical order, whatever the
			// dictionary order.
			switch (cbxAPIType.SelectedIndex)
			{
				case 0:
					foreach (var pair in dicConst)
					{
						lstItem.Items.Add(pair.Key);
					}
					break;
				case 1:
					foreach (var pair in dicDec)
					{
						lstItem.Items.Add(pair.Key);
					}
					break;
				case 2:
					foreach (var pair in dicType)
					{
						lstItem.Items.Add(pair.Key);
					}
					break;
			}

		}

		private void TxtSelectedItems_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallowing typed characters keeps the box from being edited by typing, while still
			// letting the caret be placed for Remove.
			e.Handled = true;
		}

		public void ForceClose()
		{
			bForceClose = true;
			Close();
		}

		private void FrmAPIViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!bForceClose)
			{
				// Cancels the close and hides the form instead, so the instance survives for the
				// next ShowDlg.
				e.Cancel = true;
				Hide();
			}
		}

		private void TxtFind_TextChanged(object sender, System.EventArgs e)
		{
			int nMaxMatch = 0;
			string strFind = txtFind.Text.Trim();

			// Finds the longest prefix of the search text that still matches an item. For "GetWx",
			// if "GetW" matches but "GetWx" does not, the selection stays on the first item
			// starting with "GetW".
			for (int n = 1; n <= strFind.Length; n++)
			{
				string str1 = strFind.Substring(0, n);
				int r = lstItem.FindString(str1);
				if (r >= 0)
				{
					nMaxMatch = r;
				}
				else
				{
					break;
				}
			}
			lstItem.SelectedIndex = nMaxMatch;
			lstItem.TopIndex = nMaxMatch;
		}

		private void LstItem_DoubleClick(object sender, System.EventArgs e)
		{
			AddSelectedItemToList();
		}

		private void BtnClear_Click(object sender, System.EventArgs e)
		{
			txtSelectedItems.Text = "";
			lstCode.Clear();
		}

		private void BtnAdd_Click(object sender, System.EventArgs e)
		{
			AddSelectedItemToList();
		}

		private void AddSelectedItemToList()
		{
			// Nothing happens when nothing is selected in the list.
			if (lstItem.SelectedIndex == -1) return;
			string apiName = lstItem.SelectedItem.ToString();
			string apiText = "";
			bool bPublic = optPublic.Checked;
			switch (cbxAPIType.SelectedIndex)
			{
				case 0:
					dicConst.TryGetValue(apiName, out apiText);
					break;
				case 1:
					dicDec.TryGetValue(apiName, out apiText);
					break;
				case 2:
					dicType.TryGetValue(apiName, out apiText);
					break;
			}

			apiText = (bPublic ? "Public " : "Private ") + apiText;

			if (txtSelectedItems.Text == "")
			{
				txtSelectedItems.Text = apiText;
				lstCode.Add(apiText);
			}
			else
			{
				// Skips an entry whose full text already appears anywhere in the box, so the same
				// item with the same scope is added once.
				if (txtSelectedItems.Text.IndexOf(apiText) == -1)
				{
					txtSelectedItems.Text = txtSelectedItems.Text + System.Environment.NewLine + System.Environment.NewLine + apiText;
					lstCode.Add(apiText);
				}
			}

			btnClear.Enabled = true;
			btnInsert.Enabled = true;
			btnCopy.Enabled = true;
		}

		private void BtnInsert_Click(object sender, System.EventArgs e)
		{
            string strCode = txtSelectedItems.Text;
            // "Declare Function" gets PtrSafe, and "Declare Sub" too on a 64-bit host. The text in
            // the box and the copied text are left as they are.
            strCode = strCode.Replace("Declare Function", "Declare PtrSafe Function");
            if (bIsX64) strCode = strCode.Replace("Declare Sub", "Declare PtrSafe Sub");
            connect.InsertCode(strCode, true);
        }

		private void BtnRemove_Click(object sender, System.EventArgs e)
		{
			if (lstCode.Count == 0) return;
			// j accumulates each entry's length plus 4 for the two-NewLine separator. For entries
			// of 10 and 20 characters and a caret at 12, the first pass gives j=10, so j becomes
			// 14 and i 1; the second gives j=34, which is at least 12, so entry 1 is removed.
			int j = 0;
			int i = 0;
			int n = txtSelectedItems.SelectionStart;
			foreach (string code in lstCode)
			{
				j = j + code.Length;
				if (n <= j)
				{
					break;
				}
				else
				{
					j = j + 4;
					i = i + 1;
				}
			}
			lstCode.RemoveAt(i);
			if (lstCode.Count == 0)
			{
				txtSelectedItems.Text = "";
			}
			else
			{
				// Rebuilds the text from lstCode with the same separator, so later caret
				// arithmetic stays aligned.
				string strPrintCode = "";
				i = 0;
				foreach (string code in lstCode)
				{
					if (i == 0)
					{
						strPrintCode = code;
					}
					else
					{
						strPrintCode = strPrintCode + System.Environment.NewLine + System.Environment.NewLine + code;
					}
					i = i + 1;
				}
				txtSelectedItems.Text = strPrintCode;
			}
			// Stays disabled until the text box is entered again; see TxtSelectedItems_Enter.
			btnRemove.Enabled = false;
		}

		private void BtnCopy_Click(object sender, System.EventArgs e)
		{
			string strCode = txtSelectedItems.Text;
			Clipboard.SetText(strCode);
		}

		private void TxtSelectedItems_Enter(object sender, System.EventArgs e)
		{
			if (txtSelectedItems.Text != "") btnRemove.Enabled = true;

		}

		private void FrmAPIViewer_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			Helper.GotoURL(Helper.Link_Help_API_Viewer);
		}

		private void FrmAPIViewer_Move(object sender, System.EventArgs e)
		{
			// connect is null until the first ShowDlg, so moves before then save nothing.
			connect?.SaveFormLocation(this);
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAPIViewer));
			this.lblAPIType = new System.Windows.Forms.Label();
			this.cbxAPIType = new System.Windows.Forms.ComboBox();
			this.lblFind = new System.Windows.Forms.Label();
			this.txtFind = new System.Windows.Forms.TextBox();
			this.lblItems = new System.Windows.Forms.Label();
			this.lstItem = new System.Windows.Forms.ListBox();
			this.lblSelectedItems = new System.Windows.Forms.Label();
			this.txtSelectedItems = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.gbxScope = new System.Windows.Forms.GroupBox();
			this.optPrivate = new System.Windows.Forms.RadioButton();
			this.optPublic = new System.Windows.Forms.RadioButton();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.gbxScope.SuspendLayout();
			this.SuspendLayout();
			//
			// lblAPIType
			//
			resources.ApplyResources(this.lblAPIType, "lblAPIType");
			this.lblAPIType.Name = "lblAPIType";
			//
			// cbxAPIType
			//
			this.cbxAPIType.FormattingEnabled = true;
			this.cbxAPIType.Items.AddRange(new object[] {
				resources.GetString("cbxAPIType.Items"),
				resources.GetString("cbxAPIType.Items1"),
				resources.GetString("cbxAPIType.Items2")});
			resources.ApplyResources(this.cbxAPIType, "cbxAPIType");
			this.cbxAPIType.Name = "cbxAPIType";
			this.cbxAPIType.SelectedIndexChanged += new System.EventHandler(this.CbxAPIType_SelectedIndexChanged);
			//
			// lblFind
			//
			resources.ApplyResources(this.lblFind, "lblFind");
			this.lblFind.Name = "lblFind";
			//
			// txtFind
			//
			resources.ApplyResources(this.txtFind, "txtFind");
			this.txtFind.Name = "txtFind";
			this.txtFind.TextChanged += new System.EventHandler(this.TxtFind_TextChanged);
			//
			// lblItems
			//
			resources.ApplyResources(this.lblItems, "lblItems");
			this.lblItems.Name = "lblItems";
			//
			// lstItem
			//
			resources.ApplyResources(this.lstItem, "lstItem");
			this.lstItem.FormattingEnabled = true;
			this.lstItem.Name = "lstItem";
			this.lstItem.Sorted = true;
			this.lstItem.DoubleClick += new System.EventHandler(this.LstItem_DoubleClick);
			//
			// lblSelectedItems
			//
			resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
			this.lblSelectedItems.Name = "lblSelectedItems";
			//
			// txtSelectedItems
			//
			resources.ApplyResources(this.txtSelectedItems, "txtSelectedItems");
			this.txtSelectedItems.Name = "txtSelectedItems";
			this.txtSelectedItems.Enter += new System.EventHandler(this.TxtSelectedItems_Enter);
			this.txtSelectedItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSelectedItems_KeyPress);
			//
			// btnAdd
			//
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			//
			// gbxScope
			//
			resources.ApplyResources(this.gbxScope, "gbxScope");
			this.gbxScope.Controls.Add(this.optPrivate);
			this.gbxScope.Controls.Add(this.optPublic);
			this.gbxScope.Name = "gbxScope";
			this.gbxScope.TabStop = false;
			//
			// optPrivate
			//
			resources.ApplyResources(this.optPrivate, "optPrivate");
			this.optPrivate.Name = "optPrivate";
			this.optPrivate.TabStop = true;
			this.optPrivate.UseVisualStyleBackColor = true;
			//
			// optPublic
			//
			resources.ApplyResources(this.optPublic, "optPublic");
			this.optPublic.Checked = true;
			this.optPublic.Name = "optPublic";
			this.optPublic.TabStop = true;
			this.optPublic.UseVisualStyleBackColor = true;
			//
			// btnRemove
			//
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
			//
			// btnClear
			//
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
			//
			// btnInsert
			//
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
			//
			// btnCopy
			//
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
			//
			// FrmAPIViewer
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.gbxScope);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtSelectedItems);
			this.Controls.Add(this.lblSelectedItems);
			this.Controls.Add(this.lstItem);
			this.Controls.Add(this.lblItems);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.lblFind);
			this.Controls.Add(this.cbxAPIType);
			this.Controls.Add(this.lblAPIType);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAPIViewer";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAPIViewer_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAPIViewer_FormClosing);
			this.Move += new System.EventHandler(this.FrmAPIViewer_Move);
			this.gbxScope.ResumeLayout(false);
			this.gbxScope.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
