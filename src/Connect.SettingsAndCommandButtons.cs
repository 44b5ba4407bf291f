/*
 * Re-indents VBA source text and handles the add-in's command bar clicks: comment and uncomment,
 * the code library, custom code builder menus, loop and copy/paste builders, and language
 * switching. It also saves and restores dialog positions in the registry through RegEdit.
 * GetIndentCode walks the lines with a running indent level. It lowers the level before writing a
 * block-end line and raises it after writing a block-start line, and it carries continuation and
 * comment flags from each line to the next. Form settings are stored under keys built from the
 * form's type name, so SaveFormLocation and RestoreFormLocation must use the same form class. Loop
 * buttons encode their choices in a dash-separated tag, and these choices are applied to dlgLoop
 * only after it is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using ValneTec.Forms;
using ValneTec.Properties;
using ValneTec.Utils;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace ValneTec;
public partial class Connect : IDTExtensibility2
{
	/// <summary>
	/// Returns the code with every line trimmed and prefixed with spaces. The indent is nIndents
	/// times the tab width, adjusted for continuations, comments and the first-block options. For
	/// example, a tab width of 4 and a level of 2 give 8 leading spaces. bIndentEntireProcedureBody
	/// is read nowhere in the body.
	/// </summary>
	public string GetIndentCode(
		string				strCode, 
		bool				bIndentEntireProcedureBody, 
		bool				bIndentFirstCommentBlock, 
		bool				bIndentFirstDeclarationBlock, 
		bool				bIgnoreEmptyLinesWhenLocatingFirst, 
		bool				bIndentCase,
		bool				bAlignContinuations,
		bool				bIgnoreOpertors,
		bool				bAlignDims,
		int					nAlignDimsLength,
		bool				bAlignCommentsWithCode,
		int					nEndOfLineCommentStyle,
		int					nAlignInColumnLength,
		bool				bAutoIndentForInserting)
	{
		bAutoIndentForInserting = true || bAutoIndentForInserting;
		// The tab width is used directly as a count of spaces, so nIndentPixels is a number of
		// characters, not pixels.
		int nIndentPixels = RegEdit.GetTabWidth();
		int nIndents = 0;

		string strLine = "";
		bool bIsInProcedure = false;
		bool bFirstContent = false;
		bool bIsInContinuation = false;
		bool bIsLastInContinuation = false;
		bool bIsInPreserving = false;
		bool bCaseEncountered = false;
		int nContinuationStartCol = -1;
		bool bIsLastInComment = false;

		// The input is split once, and strCode is then reused as the output accumulator.
		string[] arrLines = StringUtils.GetLinesWithRemoveingExceedLines(strCode);
		strCode = "";

		int nLineCount = arrLines.Length;
		for(int i = 0; i<nLineCount; i++)
		{
			strLine = arrLines[i];
			strLine = strLine.Trim();

			bool bEmptyLine = StringUtils.IsEmptyLine(strLine);
			bool bIsDimLine = StringUtils.IsDimLine(strLine);
			string strProcedureName = "";
			bool bStartProcedure = StringUtils.IsProcedureStart(strLine, out strProcedureName);
			bool bEndProcedure = StringUtils.IsProcedureEnd(strLine, out strProcedureName);
			bool bIsContinuatedLine = StringUtils.IsContinuatedLine(strLine);
			bool bIsCommentLine = StringUtils.IsCommentLine(strLine);
			bool bIsEndOfLineComment = StringUtils.IsEndOfLineComment(strLine);

			// find first comment block or declaration block
			if (bIsInProcedure)
			{
				// Until the first real statement of a procedure, leading empty, comment and Dim
				// lines get level 0 or 1 from the options. The first statement sets the level to 1
				// if either first-block option is on, otherwise to 0.
				if(!bEmptyLine && !bIsCommentLine && !bIsDimLine && !bFirstContent)
				{
					bFirstContent = true;
					nIndents = (!(bIndentFirstCommentBlock | bIndentFirstDeclarationBlock)) ? 0 : 1;
				}

				if(!bFirstContent && bEmptyLine)
				{
					nIndents = (bIgnoreEmptyLinesWhenLocatingFirst) ? 0 : 1;
				}

				if(!bFirstContent && bIsCommentLine)
				{
					nIndents = (bIndentFirstCommentBlock) ? 1 : 0;
				}

				if(!bFirstContent && bIsDimLine)
				{
					nIndents = (bIndentFirstDeclarationBlock) ? 1 : 0;
				}
			}

			// according BlockStart and BlockEnd
			if (bStartProcedure || bEndProcedure)
			{
				// A procedure start or end line is always written at level 0. The end line clears
				// bFirstContent so that the next procedure detects its first block again.
				if (bStartProcedure) bIsInProcedure = true;
				if (bEndProcedure)
				{
					bIsInProcedure = false;
					bFirstContent = false;
				}
				nIndents = 0;
			}
			// according indent flags
			else if (StringUtils.IsBlockEnd(strLine, true, out bIsInPreserving))
			{
				// Block ends are applied before the line is written, so the closing line lines up
				// with its opener. The preserving branch removes two levels when bIndentCase is
				// on, matching the two levels it adds at block start.
				if (bIsInPreserving)
				{
					// #If End
					nIndents--;
					if (bIndentCase)
					{
						// BreakPoint: For within preserving line
						nIndents--;
					}
				}
				else if (strLine.Length>5 && strLine.Substring(0,5).ToLower() == "case ")
				{
					// After a preserving block start sets bCaseEncountered, the first "case " line
					// skips its decrement once. Each later Case line closes the previous Case
					// body. Trace: preserving start adds 1, the first Case keeps that level and
					// adds 1, and the second Case drops back by 1.
					if (bCaseEncountered)
					{
						bCaseEncountered = false;
					}
					else
					{
						// Case
						nIndents--;
					}
				}
				else
				{
					// Others
					nIndents--;
				}
			}

			// still, indents less than zero, we think block's end is missing, we take default indent is 0
			if(nIndents < 0) nIndents = 0;

			// From here on, indents are measured in spaces rather than levels.
			int nThisIndents = nIndents * nIndentPixels;
			int nThatIndents = nThisIndents;
			
			// continuation
			if (bIsContinuatedLine)
			{
				if (!bIsInContinuation || !bIsLastInContinuation)
				{
					bIsInContinuation = true;
					// Continuation lines are aligned to the column where the first line's content
					// starts, offset by this line's own indent. The column is fixed only on the
					// first line of the run (the line above ends no continuation), so later
					// continued lines keep the same anchor.
					nContinuationStartCol = nThisIndents + StringUtils.GetContinuatedStartCol(strLine);
				}
			}
			else
			{
				// Continuation state is cleared only when the line above was not continued. The
				// closing line of a run, which has no trailing continuation itself, still sees the
				// anchor column.
				if (!bIsLastInContinuation)
				{
					bIsInContinuation = false;
					nContinuationStartCol = -1;
				}
			}

			// assign line indents
			if(bIsCommentLine)
			{
				// Full-line comments go either at the code's indent or at column 0. Continued
				// lines that follow a comment line take the same choice.
				if(bAlignCommentsWithCode) nThatIndents = nThisIndents;
				else nThatIndents = 0;
			}
			else if(bIsLastInComment & bIsLastInContinuation)
			{
				if(bAlignCommentsWithCode) nThatIndents = nThisIndents;
				else nThatIndents = 0;
			}
			else if(bIsLastInContinuation)
			{
				// bIsLastInContinuation means the line above ended with a continuation, so this
				// line is a continued line that is aligned to nContinuationStartCol.
				if(bAlignContinuations)
				{
					if (bIgnoreOpertors)
					{
						// The anchor moves left by the offset from GetOperatorOffset, so a leading
						// operator sits to the left of the anchor. For example, an anchor of 12
						// and an offset of 2 give 10 spaces.
						int nOffset = StringUtils.GetOperatorOffset(strLine);
						nThatIndents = nContinuationStartCol - nOffset;
					}
					else
					{
						nThatIndents = nContinuationStartCol;
					}
				}
				else 
				{
					nThatIndents = nThisIndents;
				}
			}
			else
			{
				nThatIndents = nThisIndents;
			}

			// A negative alignment result is ignored, and the line keeps its plain block indent.
			if(nThatIndents >= 0) 
			{
				if(nThatIndents != nThisIndents)
				{
					nThisIndents = nThatIndents;
				}
			}	

			// align dims
			if(bAlignDims)
			{
				// The Dim and end-of-line comment helpers receive the final indent, so their
				// column alignment counts the leading spaces added below.
				strLine = StringUtils.GetLineOfAlignDim(strLine, nThisIndents, nAlignDimsLength);
			}

			// align end of line comment
			if(bIsEndOfLineComment)
			{
				strLine = StringUtils.GetLineOfCommentAdjust(strLine, nThisIndents, nEndOfLineCommentStyle, nAlignInColumnLength);
			}

			// combine all 
			strCode += String.Concat(Enumerable.Repeat(" ", nThisIndents)) + strLine + Environment.NewLine;

			// according BlockStart and BlockEnd
			// according indent flags
			if (StringUtils.IsBlockStart(strLine, true, out bIsInPreserving))
			{
				// Block starts are applied after the line is written, so only the lines that
				// follow are indented deeper.
				if (bIsInPreserving)
				{
					
					if (bIndentCase)
					{
						// BreakPoint: For within preserving line
						nIndents++;
					}
					
					bCaseEncountered = true;
				}
				else if (strLine.Length>5 && strLine.Substring(0,5).ToLower() == "case ")
				{
					// Case
					nIndents++;
				}
				else
				{
					// Others
					nIndents++;
				}
			}

			// sepcial case: after the "If aaa=1 Then" code, there's end of line comment but not followed by any code
			bIsLastInComment = bIsCommentLine || (bIsLastInComment && bIsLastInContinuation);
			// The order matters here. bIsLastInComment above reads the previous line's
			// continuation flag before this assignment replaces it for the next iteration.
			bIsLastInContinuation = bIsContinuatedLine;
		}

		return strCode;
	}

	/// <summary>
	/// Exits silently when no code pane is active, prompts when nothing is selected, and otherwise
	/// passes the flag to CommentSelection. Any exception is logged and shown rather than passed
	/// back to the host.
	/// </summary>
	private void CommentClick(bool comment)
	{
		LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
		try
		{
			CodePane pane = _VBE.ActiveCodePane;
			if (pane == null)
			{
				return;
			}
			string selection = GetSelection(pane);
			if (string.IsNullOrEmpty(selection))
			{
				System.Windows.Forms.MessageBox.Show(Resources.Please_select_the_code);
				return;
			}
			CommentSelection(pane, comment);
		}
		catch (System.Exception ex)
		{
			LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
			MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	public bool IsDesignMode()
	{
		// True only in design mode. Run and break modes return false.
		vbext_VBAMode mode = _VBE.ActiveVBProject.Mode;

		return mode == vbext_VBAMode.vbext_vm_Design;
	}

	public bool Is_64bit()
	{
		// Builds the registry path from the host's version property and reads the "Bitness" value
		// under HKLM. A missing key or value leaves bitness empty, so the result is false, and
		// only an exact "x64" returns true.
		object app = App;
		dynamic version = ((dynamic)app).version;
		string keyPath = string.Format("SOFTWARE\\WOW6432Node\\Microsoft\\Office\\{0}\\Outlook", version);
		string bitness = "";
		Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
		if(registryKey != null)
		{
            var value = registryKey.GetValue("Bitness");
            if (value != null)
            {
                bitness = value.ToString();
            }
		}

		return (bitness == "x64");
	}

	private bool UpdateCodeExplorer()
	{
		// Refreshes the tree only when the explorer window exists and is visible and its control
		// exists. In every other case it returns false without doing anything.
		if(_wndSuperProjectExplorer != null)
		{
			if(_wndSuperProjectExplorer.Visible)
			{
				if(_ucProjectExplorer != null)
				{
					return _ucProjectExplorer.UpdateTree();
				}
			}
		}
	    return false;
	}

	private void SaveSetting(string property, int value)
	{
		// Values are stored as strings and parsed back with int.TryParse in RestoreFormLocation.
		RegEdit.SetValue(property, value.ToString());
	}

	public void SaveFormLocation(Form frm)
	{
		SaveSetting(GetFormSettingName(frm, "LocationX"), frm.Location.X);
		SaveSetting(GetFormSettingName(frm, "LocationY"), frm.Location.Y);
		SaveSetting(GetFormSettingName(frm, "Width"), frm.Width);
		SaveSetting(GetFormSettingName(frm, "Height"), frm.Height);
	}

	public void RestoreFormLocation(Form frm)
	{
		int nLocationX;
		// A missing value reads as "-1". Any coordinate below -1 centres the form on the primary
		// working area. For example, a 1920x1040 area and a 400x300 form give (760, 370).
		if (int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "LocationX"), "-1"), out nLocationX))
		{
			int nLocationY;
			if (int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "LocationY"), "-1"), out nLocationY))
			{
				if (nLocationX < -1 || nLocationY < -1)
				{
					int nWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
					int nHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
					int nDlgWidth = frm.Width;
					int nDlgHeight = frm.Height;

					int nNewLocationX = (nWidth - nDlgWidth) / 2;
					int nNewLoccationY = (nHeight - nDlgHeight) / 2;

					frm.Location = new System.Drawing.Point(nNewLocationX, nNewLoccationY);

				}
				else
				{
					// Other coordinates, -1 included, are applied as stored. Size is restored only
					// when both saved values parse and are not -1, and a failed parse leaves the
					// rest unchanged.
					frm.Location = new System.Drawing.Point(nLocationX, nLocationY);

					int nWidth;
					if (int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "Width"), "-1"), out nWidth))
					{
						if (nWidth == -1) return;
						frm.Width = nWidth;
						int nHeight;
						if (int.TryParse(RegEdit.GetValue(GetFormSettingName(frm, "Height"), "-1"), out nHeight))
						{
							if (nHeight == -1) return;
							frm.Height = nHeight;
						}
					}

				}
			}
		}
	}

	private string GetFormSettingName(Form frm, string property)
	{
		// Gives keys such as "<type full name>_Width", so all instances of one form class share a
		// single stored position.
		return frm.GetType().FullName + "_" + property;
	}

	private void CloseAllForms()
	{
		// The null-conditional calls skip dialogs that were never created.
		dlgArrayBuilder?.ForceClose();
		dlgCustomCode?.ForceClose();
		dlgIE?.ForceClose();
		dlgFile?.ForceClose();
		dlgCopyAndPaste?.ForceClose();
		dlgClassBuilder?.ForceClose();
		dlgPropertyBuilder?.ForceClose();
		dlgFormatBuilder?.ForceClose();
		dlgLoop?.ForceClose();
		dlgMsgboxBuilder?.ForceClose();
		dlgProcedure?.ForceClose();
		dlgClipboardPreview?.ForceClose();
		dlgGithub?.ForceClose();
		dlgUserFormBuilder?.ForceClose();
		dlgStringBuilder?.ForceClose();
		dlgFindAll?.ForceClose();
		dlgAPIViewer?.ForceClose();
	}

	private void CodeLibraryMenuItem_Click(object sender, EventArgs e)
	{
		ToolStripMenuItem item = sender as ToolStripMenuItem;
		if (item != null)
		{
			// Each library menu item carries its code snippet in Tag. Senders that are not
			// ToolStripMenuItem are ignored.
			string strCode = (string)(item.Tag);
			InsertCode(strCode, false);
		}
	}

	private Microsoft.Office.Core.CommandBarButton AddCommandBarButton(Microsoft.Office.Core.CommandBar commandBar, string strBeforeItem="")
	{
	    Microsoft.Office.Core.CommandBarButton button = null;
	    Microsoft.Office.Core.CommandBarControl control = null;
		Microsoft.Office.Core.CommandBarControl beforeControl = null;

		// Inserts the new button just after the first control whose caption contains
		// strBeforeItem. With no match or an empty argument, it appends at the end. The cast
		// returns null if the created control is not a CommandBarButton.
		if(strBeforeItem != "")
		{
			foreach (Microsoft.Office.Core.CommandBarControl item2 in commandBar.Controls)
			{
				if (item2.Caption.IndexOf(strBeforeItem)!=-1)
				{
					beforeControl = item2;
					break;
				}
			}
		}

		if(beforeControl==null)
			control = commandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton);
		else
		{
			control = commandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, Type.Missing, Type.Missing, beforeControl.Index+1);
		}

		button = control as Microsoft.Office.Core.CommandBarButton;
		return button;
	}

	private Microsoft.Office.Core.CommandBarButton AddCommandBarButton(Microsoft.Office.Core.CommandBarPopup popup, string strBeforeItem="")
	{
	    Microsoft.Office.Core.CommandBarButton button = null;
	    Microsoft.Office.Core.CommandBarControl control = null;
		Microsoft.Office.Core.CommandBarControl beforeControl = null;

		// Same placement rule as the CommandBar overload, applied to a popup's controls.
		if(strBeforeItem != "")
		{
			foreach (Microsoft.Office.Core.CommandBarControl item2 in popup.Controls)
			{
				if (item2.Caption.IndexOf(strBeforeItem)!=-1)
				{
					beforeControl = item2;
					break;
				}
			}
		}

		if(beforeControl==null)
			control = popup.Controls.Add(MsoControlType.msoControlButton);
		else
		{
			control = popup.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, beforeControl.Index+1);
		}

		button = control as CommandBarButton;
		return button;
	}

	private bool IsInvalid()
	{
		// Shows the activation prompt each time it is called while not activated, and OK opens the
		// download link. Callers return early when this is true.
		if(!bActivated)
		{
			string strMsg = "Please activate to unlock full features.";
			if(System.Windows.Forms.MessageBox.Show(strMsg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)==DialogResult.OK)
			{
				Helper.GotoURL(Helper.Link_Download);
			}
		}
		
		return !bActivated;
	}

	private void _buttonRComment_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
		CommentClick(false);
	}

	private void _buttonRUnComment_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
		CommentClick(true);
	}

	private void _buttonCustomCodeBuilder_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(IsInvalid()) return;
		// The tag has the form "TopMenu:culture". The culture part records which language the
		// cached menu was last built in.
		string tag = Ctrl.Tag;
		string[] varItems = tag.SplitByColon();
		string strTopMenu = varItems[0];
		string strCultureName = (varItems.Length > 1)? varItems[1] : "";

		// One ContextMenuStrip is cached per top menu and created on first use.
		if(dicCustomCodeBuilder == null) dicCustomCodeBuilder = new Dictionary<string, ContextMenuStrip>();
		if(!dicCustomCodeBuilder.ContainsKey(strTopMenu)) dicCustomCodeBuilder[strTopMenu] = new ContextMenuStrip();

		ContextMenuStrip menuStrip = dicCustomCodeBuilder[strTopMenu];
		// The menu is rebuilt only when the current culture differs from the one in the tag, and
		// the tag is then updated so that later clicks reuse it. The menu name is "menu" for
		// "en-us"; for example, "de" gives "menu-de".
		if(strCultureName != CultureName2)
		{
			RemoveContextMenuStrip(ref menuStrip, CustomCodeBuilderMenuItem_Click);

			string strMenuName = "menu" + ((CultureName2 == "en-us") ? "" : "-" + CultureName2);
			AddNewCustomSubMenuRecure(null, menuStrip, strTopMenu, strMenuName);
			Ctrl.Tag = strTopMenu + ":" + CultureName2;
		}

		// The menu opens at the button's left edge, directly below it.
		menuStrip.Show(Ctrl.Left, Ctrl.Top + Ctrl.Height);
	}

	private void _newCustomButton_Click(Office.CommandBarButton ctrl, ref bool cancelDefault)
	{
		if(IsInvalid()) return;
		if(!bDlgLoopLoaded) return;
		if(ctrl == null) return;

		// Screen updating is turned off while sheets are enumerated and dialogs are set up, and it
		// is switched back on at the end.
		bool bScreenUpdating = ExcelApplication.ScreenUpdating;
		ExcelApplication.ScreenUpdating = false;

		try
		{
			CodePane codepane = GetActiveCodePane();
			if (codepane != null)
			{
				// The tag is lowercased and split on '-'. The first segment picks the feature:
				// "lp" loops, "cp" copy/paste, "fp" files, "sb" sheet select box. For loops, the
				// tag reads "lp-<loop>-<action>-<criteria>".
				string valueOfTag = ctrl.Tag.ToLower();
				string[] varItems = valueOfTag.Split(new char[] {'-'});
				if (varItems[0]== "lp")
				{
					// The list starts with the two fixed entries, followed by every sheet name.
					// The Sheets collection is indexed from 1, hence i + 1.
					List<string> lstSheet= new List<string>();
					lstSheet.Add("ActiveSheet");
					lstSheet.Add("All Sheets In Workbook");
					for (int i = 0; i < ExcelApplication.ActiveWorkbook.Sheets.Count; i++)
					{
						Worksheet sht = ExcelApplication.ActiveWorkbook.Sheets[i + 1];
						lstSheet.Add(sht.Name);
					}
					if (dlgLoop == null)
					{
						dlgLoop = new FrmLoops(false);
					}
					dlgLoop.Sheets = lstSheet;
					int nIndexOfLoop = 0;
					int nIndexOfAction = 0;
					// A criteria index of -1 means none, and it disables criteria in the loop
					// dialog below.
					int nIndexOfCriteria = -1;
					Enum_Loops enmLoop = Enum_Loops.Cells;
					if (varItems.Count() > 1) enmLoop = varItems[1].GetEnumLoopFromString();
					nIndexOfLoop = (int)enmLoop;

					switch (enmLoop)
					{
						case Enum_Loops.Cells:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionCellFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaCellFromString();
							break;
						case Enum_Loops.Rows:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionRowFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaRowAndColumnFromString();
							break;
						case Enum_Loops.Columns:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionColumnFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaRowAndColumnFromString();
							break;
						case Enum_Loops.Sheets:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionSheetFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaSheetFromString();
							break;
						case Enum_Loops.Workbooks:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionWorkbookFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaWorkbookFromString();
							break;
						case Enum_Loops.Shapes:
							if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionShapeFromString();
							if (varItems.Count() > 3 && varItems[3] != "") nIndexOfCriteria = (int)varItems[3].GetEnumCriteriaShapeFromString();
							break;
					}

					string strCriteriaTag = varItems.Count() > 3 ? varItems[3] : "";
					string strValue = "";
					// "selectonce" asks for sheets before the loop dialog opens. If that dialog is
					// cancelled, the criteria value stays empty.
					if(strCriteriaTag == "selectonce")
					{
						FrmSelectSheets dlg = new FrmSelectSheets(this);
						if(dlg.ShowDialog() == DialogResult.OK)
						{
							strValue = dlg.GetSelection();
						}
					}

					dlgLoop.EnableEventHandler(true);
					dlgLoop.SuspendLayout();
					dlgLoop.ShowModeless(this, codepane, true);
					dlgLoop.ResumeLayout();
					dlgLoop.EnableEventHandler(true);
					
					// Indexes and criteria are assigned after ShowModeless, so they apply to the
					// dialog once it is displayed.
					dlgLoop.IndexOfLoop = nIndexOfLoop;
					dlgLoop.IndexOfAction = nIndexOfAction;
					
					// "defined" forces the first criteria and locks the criteria controls.
					// "selectonce" uses the first criteria with the chosen sheets as its value.
					if(strCriteriaTag == "defined")
					{
						dlgLoop.IndexOfCriteria = 0;
						dlgLoop.EnableCriteria = false;
					}
					else if(strCriteriaTag == "selectonce")
					{
						dlgLoop.IndexOfCriteria = 0;
						dlgLoop.ValueOfCriteria = strValue;
						dlgLoop.EnableCriteria = true;
					}
					else
					{
						dlgLoop.IndexOfCriteria = nIndexOfCriteria;
						dlgLoop.EnableCriteria = (nIndexOfCriteria != -1);
					}
				}
				else if (varItems[0] == "cp")
				{
					if (codepane != null)
					{
						if (dlgCopyAndPaste == null) dlgCopyAndPaste = new FrmCopyPasteBuilder();
						dlgCopyAndPaste.Init(this, codepane);

						// The saved position is restored after Init and before Show.
						RestoreFormLocation(dlgCopyAndPaste);

						dlgCopyAndPaste.Show(GetMainWindowHandle());
					}
				}
				else if (varItems[0] == "fp")
				{
					if (varItems[1] == "workbook" && varItems[2] == "open")
					{
						FilesClick();
					}
				}
				else if (varItems[0] == "sb")
				{
					int nIndexOfAction = 0;
					// For "sb", the action is read from the third segment, and the second segment
					// is not used.
					if (varItems.Count() > 2) nIndexOfAction = (int)varItems[2].GetEnumActionSheetSBFromString();
					SheetSelectBox(nIndexOfAction);
				}
			}
		}
		catch (System.Exception ex)
		{
			LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
			System.Windows.Forms.MessageBox.Show(ex.Message, Resources.Information0,
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		ExcelApplication.ScreenUpdating = true;
	}

	private void _buttonLangEnglish_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		// The interface strings are reset only when SetCultureName reports success. The other
		// language buttons follow the same pattern with their own culture names.
		if(SetCultureName("en-US")) ResetStrings();
	}

	private void _buttonLangGerman_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(SetCultureName("de")) ResetStrings();
	}

	private void _buttonLangFrench_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(SetCultureName("fr")) ResetStrings();
	}

	private void _buttonLangSpanish_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(SetCultureName("es")) ResetStrings();
	}

	private void _buttonLangZhHanS_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(SetCultureName("zh-Hans")) ResetStrings();
	}

	private void _buttonLangZhHanT_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
	{
		if(SetCultureName("zh-Hant")) ResetStrings();
	}
}
