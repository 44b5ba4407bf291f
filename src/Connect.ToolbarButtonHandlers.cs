/*
 * Handles clicks on the add-in's command bar buttons inside the VBA editor. Most handlers check
 * IsInvalid, often write a "Begin" log line, and then pass the work to a builder, a dialog or a
 * tool window. The largest handler toggles line numbers on every Sub and Function in the active
 * code module in two passes: the first only decides whether numbers are already there, and the
 * second removes or writes them. The custom code handlers change the customCodeXml tree under a
 * node chosen by the button's Tag, within the folder and code limits, and turn any exception into
 * a log entry and a message box. Several handlers keep one dialog or tool window in a field and
 * reuse it on later clicks.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Office.Core;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Properties;

namespace ValneTec
{
	/// <summary>
	///   The object for implementing an Add-in.
	/// </summary>
	public partial class Connect : IDTExtensibility2
	{
		/// <summary>
		/// Toggles numeric line labels on the body lines of each Sub and Function in the active
		/// code pane. The first loop only reads, and leaves bAllowed true when existing labels
		/// match their own line indices. The second loop walks the module again and rewrites each
		/// procedure's body when it reaches that procedure's End line. It either strips labels and
		/// padding (bAllowed true) or writes "index: " in front (bAllowed false). Both loops skip
		/// continuation lines and collect GoTo targets in the same way.
		/// </summary>
		private void _buttonLineNumbers_Click(CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			// Without an active code pane there is nothing to number, so the click ends here.
			CodePane CodePane = _VBE.ActiveCodePane;
			if (CodePane == null) return;

			CodeModule CodeModule = CodePane.CodeModule;
			string sLine;
			string sProcType;
			bool bWithinProc = false;
			int iProcLine = 0;
			int iEndLine = 0;
            // Holds the numeric GoTo targets seen so far in the current procedure; it is cleared
            // at each Sub or Function start, so one procedure's targets never affect the next.
            List<int> goToList = new List<int>();

			int i, j, k;
			// True means the body lines already carry numbers and the second loop will remove
			// them. It starts true, so if no procedure body offers an eligible line, the second
			// loop takes the removal branch.
			bool bAllowed = true;
            bool bContLine = false;
            // First loop: this one only reads and changes nothing in the module.
            i = 1;
			while (i <= CodeModule.CountOfLines)
			{                    
                // If the previous line ends in " _", this line continues the same statement, and a
                // label can only stand at the start of a statement. Such lines are never treated
                // as procedure starts, ends or GoTo lines.
                bContLine = false;
                if (i > 1)
                {
                    string PrevLine = CodeModule[i-1, 1];
                    // The Length > 2 test keeps Substring in range; a line such as "x _" (length
                    // 3) counts as continued, but a line that is exactly " _" does not.
                    if (PrevLine.Length > 2) bContLine = PrevLine.Substring(PrevLine.Length - 2) == " _";
                }

				sLine = CodeModule[i, 1];
                string sRef = Utils.StringUtils.ExtractLabel(sLine);
                // Lines with a non-numeric label are stepped over whole, so a procedure boundary
                // or a GoTo on such a line is not seen.
                if(sRef != "" && ! Utils.StringUtils.IsNumeric(sRef))
				{
					i++;
				}
                else
                {
                    if (bContLine)
                    {
                        i++;
                    }
                    else
                    {
                        // Only Sub and Function starts open a procedure; any other kind that
                        // IsProcedureStart reports is handled as an ordinary line.
                        if (Utils.StringUtils.IsProcedureStart(sLine, out sProcType))
                        {
                            if (sProcType == "Sub" || sProcType == "Function")
                            {
                                bWithinProc = true;
                                iProcLine = i;
                                goToList.Clear();
                                i++;
                                continue;
                            }
                        }

                        if (bWithinProc)
                        {
                            // Reaching the End line means all of the procedure's GoTo targets are
                            // collected, so its body, from the line after the start to the line
                            // before the end, can now be judged.
                            if (Utils.StringUtils.IsProcedureEnd(sLine, out sProcType))
                            {
                                if (sProcType == "Sub" || sProcType == "Function")
                                {
                                    bWithinProc = false;
                                    iEndLine = i;
                                    // iSelectLine is the index of the open Select Case line and
                                    // iCaseLine the index of the latest Case line, each -1 when
                                    // there is none; together they decide which lines inside a
                                    // Select Case block are skipped.
                                    int iSelectLine = -1;
                                    int iCaseLine = -1;
                                    for (j = iProcLine + 1; j < iEndLine; j++)
                                    {
                                        // The same continuation test is made on the line above
                                        // each body line j, so continued lines are never judged.
                                        bContLine = false;
                                        if (i > 1)
                                        {
                                            string PrevLine = CodeModule[j - 1, 1];
                                            if (PrevLine.Length > 2) bContLine = PrevLine.Substring(PrevLine.Length - 2) == " _";
                                        }
                                        if (bContLine)
                                        {
                                            continue;
                                        }

                                        // A body line whose index equals a numeric GoTo target is
                                        // not judged, because its number is tied to a jump.
                                        bool bLabelInGoto = false;
                                        int gotoListLen = goToList.Count;
                                        for (k=0;k< gotoListLen;k++)
                                        {
                                            if (j==goToList[k])
                                            {                                            
                                                bLabelInGoto =true;
                                                break;
                                            }
                                        }
                                        if (bLabelInGoto) continue;

                                        sLine = CodeModule[j, 1];
                                        string sLowerLine = sLine.Trim().ToLower();
                                        // Lines starting with "#", which are conditional
                                        // compilation directives, are not judged.
                                        if (sLowerLine.Length > 1 && sLowerLine.Substring(0, 1) == "#") continue;
                                        // A Select Case line opens a block and clears any earlier
                                        // Case position. The Select Case line itself is still
                                        // judged, because j is not yet past iSelectLine.
                                        if(sLowerLine.Length >= 11 && sLowerLine.Substring(0, 11) == "select case")
                                        {
                                            iSelectLine = j;
                                            iCaseLine = -1;
                                        }
                                        if (sLowerLine.Length >= 5 && sLowerLine.Substring(0, 5) == "case ")
                                        {
                                            iCaseLine = j;
                                        }
                                        // An End Select met before any Case closes the block at
                                        // once.
                                        if (iSelectLine != -1 && iCaseLine == -1 && sLowerLine.Length >= 10 && sLowerLine.Substring(0, 10) == "end select")
                                        {
                                            iSelectLine = -1;
                                        }
                                        // Inside a block, the lines between Select Case and the
                                        // first Case are skipped, and so is each Case line; VBA
                                        // does not accept labels between Select Case and its first
                                        // Case. In this loop, the first line after a Case line
                                        // ends the block tracking, so later unlabelled Case lines
                                        // are caught by the check further down.
                                        if(iSelectLine != -1)
                                        {
                                            if (j > iSelectLine && (iCaseLine == -1 || iCaseLine == j))
                                            {
                                                continue;
                                            }
                                            else if (j > iSelectLine)
                                            {
                                                iSelectLine = -1;
                                                iCaseLine = -1;
                                            }
                                        }
                                        // Lines with no label go on to the index comparison. A
                                        // labelled line goes on only when its label is numeric and
                                        // is not itself a GoTo target.
                                        sRef = Utils.StringUtils.ExtractLabel(sLine);
                                        if (sRef == "")
                                        {
                                        }
                                        else
                                        {
                                            if (! Utils.StringUtils.IsNumeric(sRef)) continue;
                                            
                                            bool bLabelRefInGoto = false;
                                            for (k = 0; k < gotoListLen; k++)
                                            {
                                                if (sRef == goToList[k].ToString())
                                                {
                                                    bLabelRefInGoto = true;
                                                    break;
                                                }
                                            }
                                            if (bLabelRefInGoto) continue;
                                        }
                                        // An unlabelled Case line reached after block tracking has
                                        // ended is not judged either.
                                        if(sRef == "" && iCaseLine == j) continue;
                                        if (j.ToString() == sRef)
                                        {
                                            bAllowed = true;
                                            break;
                                        }
                                        else
                                        {
                                            // Each eligible line that doesn't match sets bAllowed
                                            // false until a matching line appears. So the value
                                            // left after the loop comes from the last procedure
                                            // body that had an eligible line.
                                            bAllowed = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A line inside a procedure that is not its end is checked for a
                                // GoTo; only numeric targets are kept, converted with
                                // Convert.ToInt32.
                                string sGoToLabel = Utils.StringUtils.ExtractGoToLabel(sLine);
                                if (sGoToLabel != "")
                                {
                                    if (Utils.StringUtils.IsNumeric(sGoToLabel))
                                    {
                                        goToList.Add(System.Convert.ToInt32(sGoToLabel));
                                    }
                                }
                            }
                        }
                        i++;
                    }
                }                       
            }
            // Second loop: it rebuilds the GoTo list and the Select Case tracking for each
            // procedure, and rewrites lines through ReplaceLine using the bAllowed value the first
            // loop left.
            i = 1;
            while (i <= CodeModule.CountOfLines)
            {                
                bContLine = false;
                if (i > 1)
                {
                    string PrevLine = CodeModule[i-1, 1];
                    if (PrevLine.Length > 2) bContLine = PrevLine.Substring(PrevLine.Length - 2) == " _";
                }
                // Continuation lines are passed over, as in the first loop.
                if (bContLine)
                {
                    i++;
                    continue;
                }

                sLine = CodeModule[i, 1];
                string sRef = Utils.StringUtils.ExtractLabel(sLine);
                // A line with a non-numeric label is neither a procedure boundary nor a GoTo
                // source here; it only moves the loop on.
                if (sRef != "" && !Utils.StringUtils.IsNumeric(sRef))
                {
                }else{

                    if (Utils.StringUtils.IsProcedureStart(sLine, out sProcType))
                    {
                        if (sProcType == "Sub" || sProcType == "Function")
                        {
                            bWithinProc = true;
                            iProcLine = i;
                            goToList.Clear();
                            i++;
                            continue;
                        }
                    }

                    if (bWithinProc)
                    {
                        // Rewriting waits for the End line, so a GoTo placed below its target
                        // still protects that target.
                        if (Utils.StringUtils.IsProcedureEnd(sLine, out sProcType))
                        {
                            if (sProcType == "Sub" || sProcType == "Function")
                            {
                                bWithinProc = false;
                                iEndLine = i;
                                int iSelectLine = -1;
                                int iCaseLine = -1;
                                // Each body line is replaced in place with one ReplaceLine call,
                                // so the line count and every index j stay the same while the loop
                                // runs.
                                for (j = iProcLine + 1; j < iEndLine; j++)
                                {
                                    bContLine = false;
                                    if (i > 1)
                                    {
                                        string PrevLine = CodeModule[j-1, 1];
                                        if(PrevLine.Length > 2) bContLine = PrevLine.Substring(PrevLine.Length - 2) == " _";
                                    }
                                    if(bContLine)
                                    {
                                        continue;
                                    }

                                    bool bLabelInGoto = false;
                                    int gotoListLen = goToList.Count;
                                    for (k = 0; k < gotoListLen; k++)
                                    {
                                        if (j == goToList[k])
                                        {
                                            bLabelInGoto = true;
                                            break;
                                        }
                                    }
                                    // bAdd1 says whether, when adding, the line gets its own index
                                    // as a label. When it is false, the line gets blanks of the
                                    // same width instead, so the code keeps its column.
                                    bool bAdd1 = true;
                                    if(bLabelInGoto) bAdd1 = false;

                                    sLine = CodeModule[j, 1];
                                    string sLowerLine = sLine.Trim().ToLower();
                                    // Directive lines are padded, not numbered.
                                    if (sLowerLine.Length > 1 && sLowerLine.Substring(0, 1) == "#") bAdd1 = false;
                                    if (sLowerLine.Length >= 11 && sLowerLine.Substring(0, 11) == "select case")
                                    {
                                        iSelectLine = j;
                                        iCaseLine = -1;
                                    }
                                    if (sLowerLine.Length >= 5 && sLowerLine.Substring(0, 5) == "case ")
                                    {
                                        iCaseLine = j;
                                    }
                                    if (iSelectLine != -1 && iCaseLine == -1 && sLowerLine.Length >= 10 && sLowerLine.Substring(0, 10) == "end select")
                                    {
                                        iSelectLine = -1;
                                    }
                                    // Lines between Select Case and its first Case, and each Case
                                    // line, are padded rather than numbered. Unlike the first
                                    // loop, tracking here lasts until End Select, so every Case
                                    // line in the block is padded and the End Select line itself
                                    // is numbered.
                                    if (iSelectLine != -1)
                                    {
                                        if (j > iSelectLine && (iCaseLine == -1 || iCaseLine == j))
                                        {
                                            bAdd1 = false;
                                        }
                                        else {
                                            if (j > iSelectLine && sLowerLine.Length >= 10 && sLowerLine.Substring(0, 10) == "end select")
                                            {
                                                iSelectLine = -1;
                                                iCaseLine = -1;
                                            }
                                        }
                                    }
                                    // Lines with a non-numeric label are left untouched. A
                                    // labelled line whose index or label is a GoTo target is also
                                    // left as it is, so the jump keeps its target. An unlabelled
                                    // line whose index is a GoTo target is padded instead.
                                    sRef = Utils.StringUtils.ExtractLabel(sLine);
                                    if (sRef == "")
                                    {
                                    }else{
                                        if (!Utils.StringUtils.IsNumeric(sRef)) continue;
                                        
                                        bool bLabelRefInGoto = false;
                                        for (k = 0; k < gotoListLen; k++)
                                        {
                                            if (sRef == goToList[k].ToString())
                                            {
                                                bLabelRefInGoto = true;
                                                break;
                                            }
                                        }
                                        if (bLabelInGoto || bLabelRefInGoto) continue;
                                    }
                                    sRef = Utils.StringUtils.ExtractLabel(sLine);
                                    // When removing numbers, a line with no label loses the
                                    // padding width of j plus two. That only happens when it has
                                    // at least that many leading blanks, so a padded line like "   x" on
                                    // line 5 becomes "x".
                                    if (bAllowed)
                                    {
                                        if (sRef == "")
                                        {
                                            int startBlank = sLine.Length - sLine.TrimStart().Length; //get number of white spaces in front
                                            if (startBlank >= j.ToString().Length + 2) sLine = sLine.Substring(j.ToString().Length + 2);
                                        }
                                        else {
                                            // A labelled line such as "12: x" loses "12: " when
                                            // that text occurs in the line, or just "12:"
                                            // otherwise, leaving "x".
                                            if (sLine.IndexOf(sRef + ": ") != -1) sLine = sLine.Substring(sRef.Length + 2);
                                            else if (sLine.IndexOf(sRef + ":") != -1) sLine = sLine.Substring(sRef.Length + 1);
                                        }
                                    }else{
                                        // When adding numbers, an existing numeric label is cut
                                        // off by the width of that label and its colon.
                                        if (sRef != "")
                                        {
                                            //Remove original
                                            sLine = sLine.Substring(sRef.Length + 1);
                                        }
                                        if (bAdd1) sLine = j.ToString() + ": " + sLine;
                                        else sLine = Utils.StringUtils.Space(j.ToString().Length + 2) + sLine;
                                    }
                                    // Every line that reaches this point is written back,
                                    // including lines whose text did not change.
                                    CodeModule.ReplaceLine(j, sLine);
                                }
                            }
                        }
                        else
                        {
                            string sGoToLabel = Utils.StringUtils.ExtractGoToLabel(sLine);
                            if (sGoToLabel != "")
                            {
                                if (Utils.StringUtils.IsNumeric(sGoToLabel))
                                {
                                    goToList.Add(System.Convert.ToInt32(sGoToLabel));
                                }
                            }
                        }
                    }
                }
                i++;
            }
		}

		/// <summary>
		/// Opens the help file named by Help_FileName, with no owner control.
		/// </summary>
		private void _buttonHelp_Click(CommandBarButton Ctrl, ref bool CancelDefault)
		{
			System.Windows.Forms.Help.ShowHelp(null, Help_FileName);
		}

		/// <summary>
		/// Wraps the handle in OfficeActiveHwnd in a NativeWindow, so the About dialog is shown
		/// modally with that window as its owner.
		/// </summary>
		private void _buttonAbout_Click(CommandBarButton Ctrl, ref bool CancelDefault)
		{
			System.Windows.Forms.NativeWindow nativeWin = new System.Windows.Forms.NativeWindow();
			nativeWin.AssignHandle(OfficeActiveHwnd);

			Forms.FrmHelp frmHelp = new Forms.FrmHelp(this);
			string newVersion;
			// NewVersion is set only when IsOldProductVersion reports a newer version.
			if (IsOldProductVersion(out newVersion))
			{
				frmHelp.NewVersion = newVersion;
			}
			frmHelp.ShowDialog(nativeWin);
			// GC_Collect runs after the dialog closes.
			GC_Collect();
		}

		/// <summary>
		/// Adds a folder under the custom code node whose id matches the button's Tag, or under the
		/// root when no node matches.
		/// </summary>
		private void _buttonAddCustomFolder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
            // The log line names this method by reading the current stack frame, so it follows the
            // method's real name.
            Utils.LogFile.WriteLineEx(
               "Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			try
			{
				XmlElement elementRoot = customCodeXml.Root;
				string sCaption = Ctrl.Caption;
				// The handler acts only when the caption equals the Add_Folder resource text.
				if (sCaption != Resources.Add_Folder) return;
				string sTag = (Ctrl.Tag == "" ? "" : Ctrl.Tag);
				XmlNode nodeCurrent = Utils.XmlUtils.GetNodeById(elementRoot, sTag);
				if (nodeCurrent == null)
				{
                    nodeCurrent = elementRoot;
				}
				// A node that already holds exactly MaxCountOfCustomFolder folders gets the
				// overflow warning and no dialog.
				if (Utils.XmlUtils.GetCountOfFolders(nodeCurrent) == Utils.CustomCodeLimitation.MaxCountOfCustomFolder)
				{
					System.Windows.Forms.MessageBox.Show(Utils.MsgUtils.OverflowCountOfCustomFolder, Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK);
					return;
				}
				Forms.FrmCustomFolder dlg = new Forms.FrmCustomFolder();
				dlg.Init(nodeCurrent);
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The folder is added only on OK, under the name from dlg.FolderMenu, and
					// RefreshCustomFolder is called after the tree has changed.
					XmlNode nodeFolder = Utils.XmlUtils.AddNodeElement(nodeCurrent, Utils.XmlUtils.Folder, dlg.FolderMenu, false);
					RefreshCustomFolder();
				}
			}
			catch (System.Exception ex)
			{
				// Any exception is written to the log with its full text and then shown in an
				// information box, so it does not propagate out of the click handler.
				Utils.LogFile.WriteLineEx(
					"Message: " + ex.Message + System.Environment.NewLine +
					"Exception: " + ex.ToString());

				System.Windows.Forms.MessageBox.Show(
					ex.Message, Resources.Information0,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		private void _buttonEditCustom_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			EditCustomCode();
		}

		/// <summary>
		/// Opens the custom code editor for a new entry under the node matched by Tag, or the root,
		/// filled in with the active pane's selection.
		/// </summary>
		private void _buttonAddCode_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			Utils.LogFile.WriteLineEx(
               "Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());

			try
			{
				XmlElement elementRoot = customCodeXml.Root;
				string sCaption = Ctrl.Caption;
				// The handler acts only when the caption equals the _Add_Code resource text.
				if (sCaption != Resources._Add_Code) return;
				string sTag = (Ctrl.Tag == "" ? "" : Ctrl.Tag);
				XmlNode nodeCurrent = Utils.XmlUtils.GetNodeById(elementRoot, sTag);
				if (nodeCurrent == null)
				{
					nodeCurrent = elementRoot;
				}
				// Same count check as for folders, against MaxCountOfCustomCode.
				if (Utils.XmlUtils.GetCountOfCodes(nodeCurrent) == Utils.CustomCodeLimitation.MaxCountOfCustomCode)
				{
					System.Windows.Forms.MessageBox.Show(Utils.MsgUtils.OverflowCountOfCustomCode, Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK);
					return;
				}
				string strCode = GetSelection(_VBE.ActiveCodePane);

				// One FrmCustomCode is kept in dlgCustomCode and reused; Init loads it with the
				// current node and the selected text before each modeless show.
				if (dlgCustomCode == null) dlgCustomCode = new Forms.FrmCustomCode();
				dlgCustomCode.Init(nodeCurrent, strCode);
				dlgCustomCode.ShowModeless(this);
			}
			catch (System.Exception ex)
			{
				Utils.LogFile.WriteLineEx(
					"Message: " + ex.Message + System.Environment.NewLine +
					"Exception: " + ex.ToString());

				System.Windows.Forms.MessageBox.Show(
					ex.Message, Resources.Information0,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Acts only when the caption equals the _Delete_Code resource text, then opens the same
		/// editor as the edit button.
		/// </summary>
		private void _buttonDeleteCode_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			Utils.LogFile.WriteLineEx(
               "Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());

			try
			{
				string sCaption = Ctrl.Caption;
				if (sCaption != Resources._Delete_Code) return;
				EditCustomCode();
			}
			catch (System.Exception ex)
			{
				Utils.LogFile.WriteLineEx(
					"Message: " + ex.Message + System.Environment.NewLine +
					"Exception: " + ex.ToString());

				System.Windows.Forms.MessageBox.Show(
					ex.Message, Resources.Information0,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Follows the same steps as _buttonAddCustomFolder_Click, with the same caption test and
		/// folder limit.
		/// </summary>
		private void _buttonAddFolder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
            Utils.LogFile.WriteLineEx(
               "Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			try
			{
				XmlElement elementRoot = customCodeXml.Root;
				string sCaption = Ctrl.Caption;
				if (sCaption != Resources.Add_Folder) return;
				string sTag = (Ctrl.Tag == "" ? "" : Ctrl.Tag);
				XmlNode nodeCurrent = Utils.XmlUtils.GetNodeById(elementRoot, sTag);
				if (nodeCurrent == null)
				{
					nodeCurrent = elementRoot;
				}
				if (Utils.XmlUtils.GetCountOfFolders(nodeCurrent) == Utils.CustomCodeLimitation.MaxCountOfCustomFolder)
				{
					System.Windows.Forms.MessageBox.Show(Utils.MsgUtils.OverflowCountOfCustomFolder, Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK);
					return;
				}
				Forms.FrmCustomFolder dlg = new Forms.FrmCustomFolder();
				dlg.Init(nodeCurrent);
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					XmlNode nodeFolder = Utils.XmlUtils.AddNodeElement(nodeCurrent, Utils.XmlUtils.Folder, dlg.FolderMenu, false);
					RefreshCustomFolder();
				}
			}
			catch (System.Exception ex)
			{
				Utils.LogFile.WriteLineEx(
					"Message: " + ex.Message + System.Environment.NewLine +
					"Exception: " + ex.ToString());

				System.Windows.Forms.MessageBox.Show(
					ex.Message, Resources.Information0,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		private void _buttonFileWzd_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			FilesClick();
		}

		private void _buttonCopyAndPaste_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			CopyAndPasteClick();
		}

		private void _buttonClassBuilder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;
			ClassBuilderClick();
		}

		private void _buttonPropertyBuilder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;
			PropertyBuilderClick();
		}

		private void _buttonUserFormBuilder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			UserFormBuilderClick();
		}

		/// <summary>
		/// Opens the string builder for the active pane, but only when GetListOfProcedure finds at
		/// least one procedure in it.
		/// </summary>
		private void _buttonStringBuilder_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			try
			{
				CodePane oPane = GetActiveCodePane();
				if (oPane != null)
				{					
					List<string> lstProcedures = GetListOfProcedure(oPane);
					if (lstProcedures.Count == 0)
					{
						System.Windows.Forms.MessageBox.Show(Resources.Code_Module_must_contain_at_le, Resources.Information0,
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						return;
					}

					int iLine0, iCol0, iLine1, iCol1;					
					// Only the start line of the selection is read; the flag passed on is true
					// when that line is empty or holds only blanks.
					oPane.GetSelection(out iLine0, out iCol0, out iLine1, out iCol1);
					string sLine0 = oPane.CodeModule[iLine0, 1].Trim();
					// The string builder dialog is created on the first click and reused after
					// that.
					if (dlgStringBuilder == null) dlgStringBuilder = new Forms.FrmStringBuilder();
					dlgStringBuilder.ShowModeless(this, oPane, sLine0 == "");
				}

			}
			catch (System.Exception ex)
			{
				Utils.LogFile.WriteLineEx(
					"Message: " + ex.Message + System.Environment.NewLine +
					"Exception: " + ex.ToString());

				System.Windows.Forms.MessageBox.Show(
					ex.Message, Resources.Information0,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		private void _buttonGithub_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			// The form is created on first use and kept in dlgGithub; its saved location is
			// restored before each modeless show owned by the main window.
			if (dlgGithub == null)
			{
				dlgGithub = new Forms.FrmGithub(this);
			}
			RestoreFormLocation(dlgGithub);

			System.Windows.Forms.IWin32Window mainWindowHandle = GetMainWindowHandle();
			dlgGithub.Show(mainWindowHandle);
		}

		private void _buttonIE_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			// Without an active pane nothing happens; otherwise the dialog kept in dlgIE is shown
			// against that pane.
			CodePane currCodePane = GetActiveCodePane();
			if (currCodePane != null)
			{
				if (dlgIE == null) dlgIE = new Forms.FrmIE();
				dlgIE.ShowModeless(this, currCodePane);
			}
		}

		private void _buttonArray_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			ArrayBuilderClick();
		}

		private void _buttonFormats_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			FormatsClick();
		}

		private void _buttonLoops_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			LoopsClick();
		}

		private void _buttonMessageBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                    + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			// The message box family shares MessageBoxClick; this button passes 0, -1 and false,
			// while the input box button passes 1 and the select box button passes 2, each with -1
			// and false.
			MessageBoxClick(0, -1, false);
		}

		private void _buttonInputBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                  + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			MessageBoxClick(1, -1, false);
		}

		private void _buttonSelectBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                    + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			MessageBoxClick(2, -1, false);
		}

		private void _buttonSelectFileBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                    + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			// The file, files, folder and save-as buttons all pass 3, with second values 0, 2, 1
			// and 3; only the files button passes true.
			MessageBoxClick(3, 0, false);
		}

		private void _buttonSelectFilesBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                    + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			MessageBoxClick(3, 2, true);
		}

		private void _buttonSelectFolderBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                  + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			MessageBoxClick(3, 1, false);
		}

		private void _buttonSaveAsDialogBox_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                  + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			MessageBoxClick(3, 3, false);
		}

		private void _buttonSuperProjectExplorerTB_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			ShowSuperProjectExplorer();
		}

		/// <summary>
		/// This handler opens SuperFind without the IsInvalid check that most other handlers make.
		/// </summary>
		private void _buttonSuperFindTB_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			ShowSuperFind();
		}

		private void _buttonAPIViewerTB_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			ShowAPIViewer();
		}

		private void _buttonCodeFragmentTB_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			ShowCodeFragment();
		}

		private void _buttonCodeGeneratorTB_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			ShowCodeGenerator();
		}

		private void _buttonTabIndexAssistant_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			// The TabIndex tool window is created only once, through CreateToolWindow with this
			// ProgID, caption and GUID. Its hosted control is cast to UserControlTabOrder and
			// given this Connect; later clicks just show the window again.
			if (_wndTabOrder == null)
			{
				Object ucTabOrder = null;
				_wndTabOrder = _VBE.Windows.CreateToolWindow(_AddIn, "ValneTec.UserCtrl.UserControlTabOrder", "TabIndex Order", "29D9A1CC-D899-4E96-89FC-1A87BFC1F223", ref ucTabOrder);
				_ucTabOrder = (UserCtrl.UserControlTabOrder)ucTabOrder;
				_ucTabOrder.SetConnect(this);
			}
			_wndTabOrder.Visible = true;

			// Each click points the control at the component currently selected in the project.
			VBComponent VBCmp = _VBE.SelectedVBComponent;
			_ucTabOrder.SetUserForm(VBCmp);
		}

		private void _buttonComment_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                 + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			CommentClick();
		}

		/// <summary>
		/// Sorts the whole active module through FrmSortCode and writes the result back.
		/// </summary>
		private void _buttonSortCode_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                    + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());

			Forms.FrmSortCode dlg = new Forms.FrmSortCode();
			
			CodePane codePane = _VBE.ActiveCodePane;
			// An empty module is left alone; the dialog object already exists by then but is never
			// shown.
			if (codePane.CodeModule.CountOfLines == 0) return;

			dlg.SetCode(codePane.CodeModule[1, codePane.CodeModule.CountOfLines]);
			dlg.ShowDlg();
			string sCode = dlg.GetCode();
			// An empty result leaves the module as it was.
			if (sCode == "") return;

			// All old lines are deleted before AddFromString inserts the sorted text. Excess line
			// breaks are then removed, and the code is re-indented last.
			codePane.CodeModule.DeleteLines(1, codePane.CodeModule.CountOfLines);

			codePane.CodeModule.AddFromString(sCode);

			RemoveExcessLineBreaksClick(codePane.CodeModule);

			IndentCode(codePane.CodeModule, true);
		}

		private void _buttonRemoveExcessLineBreaks_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());

			RemoveExcessLineBreaksClick();
		}

		private void _buttonRemoveExcessLineBreaksForAllCodeModules_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                 + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());

			foreach (VBComponent VBCmp in _VBE.ActiveVBProject.VBComponents)
			{
				// The condition is true exactly for class modules, forms and standard modules, so
				// every other component type is skipped.
				if (!(VBCmp.Type != vbext_ComponentType.vbext_ct_ClassModule &&
					VBCmp.Type != vbext_ComponentType.vbext_ct_MSForm) ||
					VBCmp.Type == vbext_ComponentType.vbext_ct_StdModule)
				{

					CodePane CodePane = VBCmp.CodeModule.CodePane;

					RemoveExcessLineBreaksClick(CodePane.CodeModule);					
				}
			}
		}

		private void _buttonImportFiles_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                  + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			ImportFiles();
		}

		private void _buttonExportFiles_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (IsInvalid())
				return;

			Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                  + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
			ExportFiles();
		}

        /// <summary>
        /// The three paste special buttons all run PasteSpecial_Click; only the method name in the
        /// log line differs.
        /// </summary>
        private void _buttonRPasteSpecial0_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            PasteSpecial_Click();
        }

        private void _buttonRPasteSpecial1_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                     + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            PasteSpecial_Click();
        }

        private void _buttonRPasteSpecial2_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            PasteSpecial_Click();
        }

        private void _buttonRCopySpecial0_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString()
                   + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            // The copy special button logs its own name and then runs CopySpecial_Click.
            CopySpecial_Click();
        }
    }
}
