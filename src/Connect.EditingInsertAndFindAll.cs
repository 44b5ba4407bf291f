/*
 * Provides the Connect class's editing helpers for the VBA editor. They split module text into
 * procedure records, comment lines and remove or insert code at the caret with indentation. They
 * also search text by procedure, module, project or every project, and list procedures, workbooks,
 * styles and sheets of the host Excel application. Most methods read the active CodePane's
 * selection and then read or rewrite whole lines through its CodeModule, where lines and columns
 * start at 1. InsertLine is the main insert path: it calls RemoveSelection, then either splices a
 * one-line expression into the current line or hands the text to Insert, which works out the
 * indent. The settings object, the file dialog and the find results tool window are kept in
 * fields, created on first use and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;

using ValneTec.Utils;
using ValneTec.Forms;
using ValneTec.UserCtrl;
using ValneTec.Properties;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using O7 = Microsoft.Office.Core;
using O9 = Microsoft.Office.Interop.Excel;

namespace ValneTec
{
  public partial class Connect
  {
    /// <summary>
    /// Splits module text into one six-field array per procedure start, in text order. Everything
    /// before the first procedure start goes to strHead instead. Field 4 collects each element's
    /// lines, its own declaration line included, each trimmed and ending in a newline. An element
    /// is closed when the next procedure start is met, and the last one is added on the last line.
    /// When the text holds no procedure start, that final step still adds one array with every
    /// field null, and all the text is in strHead.
    /// </summary>
    private List<String[]> ExtractCodeElements(String strCode, out String strHead)
    {
      List<String[]> lstCodeElement = new List<string[]>();
      lstCodeElement.Clear();
      String[] lines = ValneTec.Utils.StringUtils.GetLines(strCode);
      String strLine;
      Boolean isFirstProc = true;
      String[] strCodeElement = null;
      strHead = "";
      for (Int32 i = 0; i < lines.Length; i++)
      {
        if (strCodeElement == null)
        {
          // Fields are indexed 0 name, 1 kind, 2 accessor, 3 declaration line, 4 body text, 5
          // one-based line number.
          strCodeElement = new String[6]; //name,kind,accessor,statement,block,line number 
        }
        strLine = lines[i];
        strLine = strLine.Trim();
        String codename;
        if (ValneTec.Utils.StringUtils.IsProcedureStart(strLine, out codename))
        {
          // The first procedure start only ends the head section, because no element is open yet
          // to be stored.
          if (isFirstProc)
          {
            isFirstProc = false;
          }
          else
          {
            //add last strCodeElement
            if (strCodeElement != null) lstCodeElement.Add(strCodeElement); // don't add head 
          }
          strCodeElement = new String[6]; //name,kind,accessor,statement,block,line number 
          // A leading space lets a keyword at the very start of the line match the " keyword "
          // patterns. str2 is the same text in lower case with the same length, so an index found
          // in str2 is valid in str1.
          String str1 = " " + strLine;
          String str2 = str1.ToLower();
          // Any declaration without " private " counts as Public, including Friend or no modifier
          // at all.
          strCodeElement[2] = (str2.IndexOf(" private ") == -1) ? "Public" : "Private";
          strCodeElement[3] = strLine;
          strCodeElement[5] = (i + 1).ToString();
          Int32 n;
          // Keywords are tried in the order Function, Sub, Property, Enum, Type, and the first
          // match wins. For example, "Private Function Foo(x As Long)" gives kind Function,
          // accessor Private, and name "Foo", the text between " function " and the first "(".
          if (str2.IndexOf(" function ") != -1)
          {
            strCodeElement[1] = "Function";
            n = str2.IndexOf(" function ");
            str1 = str1.Substring(n + " function ".Length);
            n = str1.IndexOf("(");
            if (n == -1)
              strCodeElement[0] = str1;
            else
              strCodeElement[0] = str1.Substring(0, n);
          }
          else if (str2.IndexOf(" sub ") != -1)
          {
            strCodeElement[1] = "Sub";
            n = str2.IndexOf(" sub ");
            str1 = str1.Substring(n + " sub ".Length);
            n = str1.IndexOf("(");
            if (n == -1)
              strCodeElement[0] = str1;
            else
              strCodeElement[0] = str1.Substring(0, n);
          }
          else if (str2.IndexOf(" property ") != -1)
          {
            // The property accessor word stays in the name: "Public Property Get Total() As Long"
            // yields the name "Get Total".
            strCodeElement[1] = "Property";
            n = str2.IndexOf(" property ");
            str1 = str1.Substring(n + " property ".Length);
            n = str1.IndexOf("(");
            if (n == -1)
              strCodeElement[0] = str1;
            else
              strCodeElement[0] = str1.Substring(0, n);
          }
          else if (str2.IndexOf(" enum ") != -1)
          {
            strCodeElement[1] = "Enum";
            n = str2.IndexOf(" enum ");
            str1 = str1.Substring(n + " enum ".Length);
            n = str1.IndexOf("(");
            if (n == -1)
              strCodeElement[0] = str1;
            else
              strCodeElement[0] = str1.Substring(0, n);
          }
          else if (str2.IndexOf(" type ") != -1)
          {
            strCodeElement[1] = "Type";
            n = str2.IndexOf(" type ");
            str1 = str1.Substring(n + " type ".Length);
            n = str1.IndexOf("(");
            if (n == -1)
              strCodeElement[0] = str1;
            else
              strCodeElement[0] = str1.Substring(0, n);
          }
        }
        // While no procedure has started, lines go to the head. Otherwise they go to the open
        // element, starting with its declaration line.
        if (isFirstProc)
        {
          strHead += strLine + System.Environment.NewLine;
        }
        else
        {
          strCodeElement[4] += strLine + System.Environment.NewLine;
        }
        // The last line closes whatever element is open. Without this step the final procedure
        // would never be added to the list.
        if (i == lines.Length - 1)
        {
          lstCodeElement.Add(strCodeElement);
        }
      }
      return lstCodeElement;
    }

    /// <summary>
    /// Opens the settings dialog modally, creating the settings object first if it does not exist
    /// yet. Any exception is logged and shown as a message, and GC_Collect runs in both cases.
    /// </summary>
    private void SettingShow()
    {
      try
      {
        if (setting == null)
          setting = SettingInit();

        // The folder is saved before the dialog so the custom folder is reloaded only when the
        // user actually changed it.
        string defFolder = setting.CustomCodeFolder;

        FrmSetting dlgSetting = new FrmSetting(setting, this);
        dlgSetting.ShowDialog();

        if(defFolder!=setting.CustomCodeFolder)
          RefreshCustomFolder();

        // The state is refreshed after the dialog because the dialog can change that setting.
        ShowClipboardHistoryToolbar();
      }
      catch (Exception ex)
      {
        LogFile.WriteLineEx("Message: " + ex.Message + System.Environment.NewLine + "Exception: " + ex.ToString());
        MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      GC_Collect();
    }

    /// <summary>
    /// The history toolbar needs both the license tier and the registry setting that does not
    /// hide it; the start and the settings dialog apply this rule.
    /// </summary>
    private void ShowClipboardHistoryToolbar()
    {
      bool canShowHistory = LicenseInfo.CurrentTier >= Tiers.MINI;
      bool canClipboardHistory = ValneTec.Utils.RegEdit.GetHideClipboardHistory();

      // The registry value is the hide flag, so true turns the button off even when the license
      // tier allows it. Enabled and Visible are always set to the same value.
      _toolbar7_ClipboardHistory.Enabled = (!canClipboardHistory) && canShowHistory;
      _toolbar7_ClipboardHistory.Visible = (!canClipboardHistory) && canShowHistory;
    }

    #region comment/uncomment

    /// <summary>
    /// Decides from the first non-blank line of the selection whether the selection counts as
    /// commented. A selection of blank lines, or no pane, gives false.
    /// </summary>
    private Boolean DetectComment(CodePane pane)
    {
      Boolean isComment = false;
      if (pane == null)
        return isComment;
      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
      for (Int32 i = startLine; i <= endLine; i++)
      {
        String codeLine = pane.CodeModule.get_Lines(i, 1);
        String strTrimedCode = codeLine.Trim();
        if (strTrimedCode.Length > 0)
          return strTrimedCode.StartsWith("'");
      }
      return isComment;
    }

    /// <summary>
    /// Works line by line over the whole selected range and skips blank lines. The selection is
    /// restored afterwards so the same lines stay selected.
    /// </summary>
    private void CommentSelection(CodePane pane, Boolean comment)
    {
      if (pane == null)
        return;
      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);

      for (Int32 i = startLine; i <= endLine; i++)
      {
        String codeLine = pane.CodeModule.get_Lines(i, 1);
        String strTrimedCode = codeLine.Trim();
        if (strTrimedCode.Length > 0)
        {
          // left is the width of the leading whitespace, so Remove(left, 1) deletes the quote that
          // follows the indent. For "    'x = 1", left is 4.
          Int32 left = codeLine.Length - strTrimedCode.Length;
          if (comment)
          {
            Boolean bComment = strTrimedCode.StartsWith("'");
            if (bComment)
              pane.CodeModule.ReplaceLine(i, codeLine.Remove(left, 1));
          }
          if (!comment)
          {
            Boolean bComment = strTrimedCode.StartsWith("'");
            if (bComment)
              pane.CodeModule.ReplaceLine(i, "'" + codeLine.Remove(left, 1));
            else
              pane.CodeModule.ReplaceLine(i, "'" + codeLine);
          }
        }
      }
      if(startLine > 0 && endLine > 0)
        pane.SetSelection(startLine, startCol, endLine, endCol);
    }
    #endregion
    /// <summary>
    /// Walks upward from the line above startLine past blank lines. It returns the width of the
    /// leading whitespace on the first non-blank line it finds, so "    x = 1" gives 4 and an
    /// unindented line gives 0. If it reaches the top without finding one, it returns 1.
    /// </summary>
    private Int32 GetStartColOfPrevLine(CodePane pane, Int32 startLine)
    {
      Int32 retVal = 1;
      Int32 n = startLine;
      while (true)
      {
        n--;
        if (n == 0)
          break;
        String strLine = pane.CodeModule.get_Lines(n, 1);
        if (strLine.Trim() == "") // empty Line
          continue;
        else
          retVal = strLine.Length - strLine.TrimStart().Length;
        break;
      }
      return retVal;
    }
    #region editor

    /// <summary>
    /// Deletes the selected text using one-based columns, where endCol is the first column that is
    /// kept. On one line, "abcdef" with startCol 2 and endCol 4 becomes "adef". Across lines, the
    /// head of the first line and the tail of the last line are joined into a single line that
    /// replaces the whole range. An empty selection changes nothing.
    /// </summary>
    private void RemoveSelection(CodePane pane, Int32 startLine, Int32 startCol, Int32 endLine, Int32 endCol)
    {
      if (startLine == endLine && startCol == endCol)
        return;
      String lineText;
      if (startLine == endLine)
      {
        lineText = pane.CodeModule.get_Lines(startLine, 1);
        lineText = lineText.Substring(0, startCol - 1) + lineText.Substring(endCol - 1);
        pane.CodeModule.ReplaceLine(startLine, lineText);
      }
      else if (startLine != endLine)
      {
        String strLine1 = pane.CodeModule.get_Lines(startLine, 1);
        String strLine2 = pane.CodeModule.get_Lines(endLine, 1);
        lineText = strLine1.Substring(0, startCol - 1) + strLine2.Substring(endCol - 1);
        // The delete count is limited to the lines that remain from startLine to the end of the
        // module, so DeleteLines is never asked for more lines than exist.
        Int32 maxLines = pane.CodeModule.CountOfLines - startLine + 1;
        pane.CodeModule.DeleteLines(startLine, Math.Min((endLine - startLine + 1), maxLines));
        pane.CodeModule.InsertLines(startLine, lineText);
      }
    }

    /// <summary>
    /// Replaces the selection with generated code. The selection is removed first and collapsed to
    /// the caret, and insertion is refused on a line-continuation line.
    /// </summary>
    public void InsertLine(CodePane pane, String text)
    {
      if (pane == null)
        return;

      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
      RemoveSelection(pane, startLine, startCol, endLine, endCol);
      endLine = startLine;
      endCol = startCol;
      pane.SetSelection(startLine, startCol, endLine, endCol);
      if (IsContinuatedLine(pane))
      {
        MessageBox.Show(Resources.Can_t_be_inserted_This_is_a_co);
      }
      else
      {
        Int32 start, end;
        // Inside a procedure, the variables declared in the procedure up to the caret line are
        // compared with those in the new text. When any are shared, the text is rewritten without
        // them before insertion, so the procedure gets no duplicate declarations.
        if (IsInSuborFunc(pane, out start, out end))
        {
          //compare and extruct same var
          String strCode = pane.CodeModule.get_Lines(start, (end - start) + 1);
          CsExtractVariable val1 = new CsExtractVariable();
          val1.Extract(strCode, (startLine - start) + 1, pane);
          CsExtractVariable val2 = new CsExtractVariable();
          val2.Extract(text, -1, null);

          CompareVariables dLoc = CsExtractVariable.CompareVariable(val1, val2);
          Int32 countOfSameVar = dLoc.CountOfSameVariables;
          if (countOfSameVar != 0)
          {
            CsRemoveSameVariables csRemoveSameVar = new CsRemoveSameVariables(dLoc, text);
            text = csRemoveSameVar.RemoveSameVariables();
          
            Insert(pane, text, startLine, startCol);
            return;
          }
        }
        {
          String[] codeLines = ValneTec.Utils.StringUtils.GetLines(text);
          // A single-line value expression typed on a non-blank line is spliced in at the caret
          // rather than inserted as a new line. The text before the caret gets a separating space
          // unless it ends with a dot. So "x = |foo" with "Len(s)" becomes "x = Len(s) foo", while
          // "ws.|" with "Name" becomes "ws.Name ".
          if (codeLines.Length == 1)
          {
            String strGenCode = codeLines[0];
            if (ValneTec.Utils.StringUtils.IsValueTypeCode(strGenCode))
            {
              String codeLine = pane.CodeModule.get_Lines(startLine, 1);
              if (codeLine.Trim() != "")
              {
                String preText = codeLine.Substring(0, startCol - 1).Trim();
                String postText = codeLine.Substring(startCol - 1).Trim();
                Boolean blnDot = preText.EndsWith(".");
                pane.CodeModule.ReplaceLine(startLine, preText + (blnDot ? "" : " ") + text + " " + postText);
                return;
              }
            }
          }


          ///////////////////    other code     /////////////
          Insert(pane, text, startLine, startCol);
        }
      }
    }

    /// <summary>
    /// Inserts a block of lines at Line with a computed one-based indent column, reading the
    /// auto-indent flag and tab width from the registry on each call. If the caret is past the end
    /// of the text on a non-blank line, the block goes below that line instead of pushing it down.
    /// </summary>
    private void Insert(CodePane pane, String text, Int32 Line, Int32 Col)
    {
      Boolean autoIndent = false;
      Int32 m_iTabWidth = 4;
      autoIndent = RegEdit.GetAutoIndentForInserting();
      m_iTabWidth = RegEdit.GetTabWidth();
      String codeLine = pane.CodeModule.get_Lines(Line, 1);
      // The indent is stored as a one-based column, so a line with four leading spaces gives 5.
      Int32 blockIndent = codeLine.Length - codeLine.TrimStart().Length + 1;
      if (codeLine.Trim() != "")
        if (Col > codeLine.TrimEnd().Length)
          Line++;
      if (autoIndent)
      {
        // Auto-indent copies the indent of the nearest non-blank line above that is not continued
        // from the line before it. A line that starts a block adds one tab width: after "    If x
        // Then", the indent becomes 5 + 4 = 9 with a tab width of 4.
        Int32 n = Line;
        while (true)
        {
          n--;
          if (n == 0)
            break;
          String strLine = pane.CodeModule.get_Lines(n, 1);
          String strLine1 = n > 1 ? pane.CodeModule.get_Lines((n - 1), 1) : "";
          if (strLine.Trim() == "") // empty Line
            continue;
          Boolean isStart, isEnd;
          isStart = ValneTec.Utils.StringUtils.IsBlockStart(strLine, true, out isEnd);
          Boolean isStart1, isEnd1;
          isStart1 = ValneTec.Utils.StringUtils.IsBlockEnd(strLine, true, out isEnd1);
          Boolean isContinued = ValneTec.Utils.StringUtils.IsContinuatedLine(strLine1);
          blockIndent = strLine.Length - strLine.TrimStart().Length + 1;
          // The indent is taken before this check, so a continued line's indent is replaced as the
          // walk moves on up to the statement's first line.
          if (isContinued)
            continue;
          if (isStart)
            blockIndent += m_iTabWidth;
          break;
        }
      }
      else
      {
        // Without auto-indent, the block starts at the caret column.
        blockIndent = Col;
      }
      // Trailing empty lines are dropped so the insert does not leave blank lines below the block.
      pane.CodeModule.InsertLines(Line, ValneTec.Utils.StringUtils.IndentCode(StringUtils.RemoveLastEmptyLines(text), blockIndent, m_iTabWidth));
    }

    /// <summary>
    /// Inserts raw text with no indenting. With bDec it goes straight after the module's
    /// declaration section. Otherwise it goes at the selection's start line, pushing that line
    /// down. An empty string does nothing.
    /// </summary>
    public void InsertCode(String strCode, bool bDec = false)
    {
      if (strCode == "")
        return;
      CodePane activePane = _VBE.ActiveCodePane;
      if (activePane == null)
      {
        MessageBox.Show("Open any Module to Insert the code.");
        return;
      }
      CodeModule mCode = activePane.CodeModule;
      if (bDec)
      {
        mCode.InsertLines(mCode.CountOfDeclarationLines + 1, strCode);
      }
      else
      {
        Int32 startLine, startCol, endLine, endCol;
        activePane.GetSelection(out startLine, out startCol, out endLine, out endCol);
        mCode.InsertLines(startLine, strCode);
      }
    }
    /// <summary>
    /// Splices text into the selection on one line: text before startCol, then the new text, then
    /// the rest of the last line from endCol. The old lines are deleted only when there is text
    /// both before and after the selection. Otherwise the combined line is inserted above them. The
    /// caret is then put at the old start position.
    /// </summary>
    private void InsertLine2(CodePane pane, String text)
    {
      if (pane == null)
        return;
      CodeModule code = pane.CodeModule;
      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
      String strStartLineText = pane.CodeModule.get_Lines(startLine, 1);
      String sPreSelectedText = "";
      if (startCol > 0 && !string.IsNullOrEmpty(strStartLineText))
        sPreSelectedText = strStartLineText.Substring(0, (startCol - 1));
      String strEndLieText = pane.CodeModule.get_Lines(endLine, 1);
      String sPostSelectedText = "";
      if (!string.IsNullOrEmpty(strEndLieText))
        if (endCol != strEndLieText.Length)
          sPostSelectedText = strEndLieText.Substring(endCol - 1, strEndLieText.Length - endCol + 1);
      Int32 numberOfLines = (endLine - startLine) + 1;
      if (numberOfLines > 0 && !string.IsNullOrEmpty(sPostSelectedText) && !string.IsNullOrEmpty(sPreSelectedText))
        code.DeleteLines(startLine, numberOfLines);
      code.InsertLines(startLine, sPreSelectedText + text + sPostSelectedText);
      if (startLine>0 && endLine > 0)
        pane.SetSelection(startLine, startCol, startLine, startCol);
    }

    /// <summary>
    /// Returns every selected line in full, each followed by a newline, ignoring the start and end
    /// columns.
    /// </summary>
    private String GetSelection(CodePane pane)
    {
      if (pane == null)
        return String.Empty;
      StringBuilder sb = new StringBuilder();
      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
      for (Int32 lineNum = startLine; lineNum <= endLine; lineNum++)
        sb.AppendLine(pane.CodeModule.get_Lines(lineNum, 1));
      GC_Collect();
      return sb.ToString();
    }

    private int GetSelectionStartLine(CodePane pane)
    {
      if (pane == null)
        return 0;
      Int32 startLine, startCol, endLine, endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);
      return startLine;
    }
    #endregion

    #region String Utilities

    /// <summary>
    /// Makes the module's Option Compare Text line match bIgnoreCase. The scan for an existing line
    /// stops at the first match, or at a line with "sub " or "function " after its first character,
    /// such as "Public Sub". A line that begins with "Sub " has that word at index 0 and does not
    /// stop the scan.
    /// </summary>
    private void AddIgnoreCase(CodeModule mCode, Boolean bIgnoreCase = false)
    {
      String strLine;
      Boolean existOption = false;
      for (Int32 i = 1; i <= mCode.CountOfLines; i++)
      {
        strLine = mCode.get_Lines(i, 1);
        strLine = strLine.Trim();

        if (strLine.ToLower() == "option compare text")
        {
          existOption = true;
          // An existing option line is removed only when the user agrees, and a blank line
          // directly after it is removed too.
          if (!bIgnoreCase)
          {
            if (MessageBox.Show(Resources._Ignore_Case_was_unselected_bu + Resources.Would_you_remove_that_line_in_, Resources.Alert, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              mCode.DeleteLines(i, 1);
              strLine = mCode.get_Lines(i, 1);
              strLine = strLine.Trim();
              if (strLine == "")
                mCode.DeleteLines(i, 1);
            }
          }
          break;
        }
        if (strLine.ToLower().IndexOf("sub ") > 0)
          break;
        if (strLine.ToLower().IndexOf("function ") > 0)
          break;
      }
      if (bIgnoreCase && !existOption)
      {
        mCode.InsertLines(1, "Option Compare Text");
        for (Int32 i = 1; i <= mCode.CountOfLines; i++)
        {
          strLine = mCode.get_Lines(i, 1);
          strLine = strLine.Trim();
          if (strLine != "")
          {
            mCode.InsertLines(2, "");
            break;
          }
        }
      }
    }
    #endregion String Utilities

    /// <summary>
    /// Collects every match for the chosen scope and shows them in the find results tool window.
    /// When several flags are set, the first of procedure, module, project or all projects wins.
    /// Procedure and module scopes need an open code pane; without one, an empty result list is
    /// still shown.
    /// </summary>
    public void FindAll(String strFindWhat, Boolean bMatchCase, Boolean bWholeWord, Boolean bProcedure, Boolean bModule, Boolean bProject, Boolean bEntireProjects)
    {
      VBE _vbe = GetVBE();

      VBProject vbp = _vbe.ActiveVBProject;
      CodePane cp = _vbe.ActiveCodePane;

      List<CodePosInfo> retCodePosInfo = new List<CodePosInfo>();
      int nStartLine = 0, nStartCol = 0, nEndLine = 0, nEndCol = 0;
      if (cp != null)
        cp.GetSelection(out nStartLine, out nStartCol, out nEndLine, out nEndCol);

      if ((bProcedure || bModule) && cp == null)
      {
        // No code window is open, so there is no procedure or module to search.
      }
      else if (bProcedure)
      {
        int nLine;
        int bodyLine;
        int startLine;
        int lineCount;
        String procName;
        String procBody;
        // get current procedure
        vbext_ProcKind procKind;

        CodeModule module = cp.CodeModule;
        //get the first line in active codepane
        nLine = module.CountOfDeclarationLines + 1;
        // Finds the procedure whose line range, leading comments included, contains the
        // selection's start line. The range is passed on as lines startLine up to, but not
        // including, startLine + lineCount. If no procedure contains the caret, the raw selection
        // start and end lines are searched instead.
        while (nLine < module.CountOfLines)
        {
          //get proc name  proc type
          procName = module.get_ProcOfLine(nLine, out procKind);

          bodyLine = module.get_ProcBodyLine(procName, procKind);
          procBody = module.get_Lines(bodyLine, 1);
          //get proc start line
          startLine = module.get_ProcStartLine(procName, procKind);
          //get proc count lines
          lineCount = module.get_ProcCountLines(procName, procKind);
          if (nStartLine >= startLine && nStartLine < (startLine + lineCount))
          {
            nStartLine = startLine;
            nStartCol = 1;
            nEndLine = nStartLine + lineCount;
            nEndCol = 1;
            break;
          }
          //get next line
          nLine = startLine + lineCount + 1;
        }
        List<CodePosInfo> retData = GetListOfCodePosInfo(vbp, module, strFindWhat, bMatchCase, bWholeWord, nStartLine, nEndLine);
        retCodePosInfo.AddRange(retData);
      }
      else if (bModule)
      {
        CodeModule module = cp.CodeModule;
        List<CodePosInfo> retData = GetListOfCodePosInfo(vbp, module, strFindWhat, bMatchCase, bWholeWord, 1, -1);
        retCodePosInfo.AddRange(retData);
      }
      else if (bProject)
      {
        CodeModule module;
        foreach (VBComponent vbc in vbp.VBComponents)
        {
          module = vbc.CodeModule;
          List<CodePosInfo> retData = GetListOfCodePosInfo(vbp, module, strFindWhat, bMatchCase, bWholeWord, 1, -1);
          retCodePosInfo.AddRange(retData);
        }
      }
      else if (bEntireProjects)
      {
        CodeModule module;
        foreach (VBProject projects in _vbe.VBProjects)
        {
          foreach (VBComponent vbc in projects.VBComponents)
          {
            module = vbc.CodeModule;
            List<CodePosInfo> retData = GetListOfCodePosInfo(projects, module, strFindWhat, bMatchCase, bWholeWord, 1, -1);
            retCodePosInfo.AddRange(retData);
          }
        }
      }

      // Create an instance of the UserControl and give it a handle to this class
      if (_wndSuperFindResults == null)
      {
        Object objTemp = null;
        _wndSuperFindResults = _VBE.Windows.CreateToolWindow(_AddIn, "ValneTec.UserCtrl.UserControlFindResults", "Find Results", "226667DC-02EB-4066-A6E0-1D33F5228F92", ref objTemp);
        _ucFindResults = (UserControlFindResults)objTemp;
        _ucFindResults.SetConnect(this);
      }

      // Make the tool window visible
      if (_wndSuperFindResults != null)
      {
        _wndSuperFindResults.Visible = true;
        _ucFindResults.SetOptions(strFindWhat, bMatchCase, bWholeWord, bProcedure, bModule, bProject, bEntireProjects);
        _ucFindResults.ShowFindResults(retCodePosInfo);
      }
    }

    /// <summary>
    /// Searches lines StartLine up to but not including EndLine; an EndLine of -1 means through the
    /// last line. Each hit becomes one record, so a line with three matches adds three.
    /// </summary>
    private List<CodePosInfo> GetListOfCodePosInfo(VBProject vbp, CodeModule module, String strFindWhat, Boolean bMatchCase, Boolean bWholeWord, Int32 StartLine = 1, Int32 EndLine = -1)
    {
      List<CodePosInfo> retCodePosInfo = new List<CodePosInfo>();

      if (EndLine == -1)
        EndLine = module.CountOfLines + 1; // one past the last line of codemodule
      int lenOftoFind = strFindWhat.Length;
      for (Int32 j = StartLine; j < EndLine; j++)
      {
        String strCode = module.get_Lines(j, 1);
        List<Int32> allPoints = StringUtils.AllIndexesOf(strCode, strFindWhat, bMatchCase, bWholeWord);
        foreach (Int32 item in allPoints)
        {
          // CodePosInfo is a struct: it is filled field by field and a copy is added to the list.
          CodePosInfo oInfo;
          oInfo.Code = strCode;
          oInfo.ModuleName = module.Name;
          oInfo.Line = j;
          // Adds one to each offset, so an offset of 0 becomes column 1 as the code pane counts
          // columns.
          oInfo.Col = item + 1;
          oInfo.Length = lenOftoFind;
          oInfo.ProjectName = vbp.Name;
          oInfo.Pane = module.CodePane;
          retCodePosInfo.Add(oInfo);

        }

      }
      return retCodePosInfo;
    }

    /// <summary>
    /// Opens the file dialog modelessly for the active pane and reuses it after the first call. It
    /// passes the active workbook's folder, or an empty string when reading it throws, for example
    /// when no workbook is open.
    /// </summary>
    private void FilesClick()
    {
        LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
        try
        {
            CodePane mPane = GetActiveCodePane();
            if (mPane != null)
            {
                string strActiveWorkbook = ""; //Path
                try
                { 
                    strActiveWorkbook = this.ExcelApplication.ActiveWorkbook.Path;
                }
                catch
                {
                    strActiveWorkbook = "";
                }

                if (dlgFile == null)
                    dlgFile = new FrmFile();
                dlgFile.Init(strActiveWorkbook);
                dlgFile.ShowModeless(this, mPane);
            }
        }
        catch (Exception ex)
        {
            LogFile.WriteLineEx("Message: " + ex.Message + System.Environment.NewLine + "Exception: " + ex.ToString());
            MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// When the file dialog ends with its insert flag set, the generated code is inserted at the
    /// caret. The module's Option Compare Text line is then matched to the dialog's ignore-case
    /// choice.
    /// </summary>
    public void DlgFileDone(CodePane pane)
    {
      if (dlgFile == null)
        return;
      if (dlgFile.bInsert)
      {
        String strGenCode = dlgFile.GeneratedCode;
        InsertLine(pane, strGenCode);
        AddIgnoreCase(pane.CodeModule, dlgFile.IgnoreCase);
      }

    }

    #region Workbooks

    /// <summary>
    /// Builds a list for selection: an empty entry, then "ThisWorkbook", then every workbook that
    /// has a path. A workbook never saved to disk has an empty Path and is left out.
    /// </summary>
    public List<String> GetWorkbooks()
    {
      List<String> retWorkbooks = new List<string>();

      retWorkbooks.Add("");
      retWorkbooks.Add("ThisWorkbook");
      foreach (O9::Workbook wb in ExcelApplication.Workbooks)
      {
          if (wb.Path != "")
              retWorkbooks.Add(wb.Name);
      }
      return retWorkbooks;

    }

    /// <summary>
    /// Lists every open workbook's name in the Workbooks collection order, including unsaved ones.
    /// </summary>
    public List<String> GetListOfWorkbooks()
    {
      List<String> retWorkbooks = new List<String>();

      foreach (O9::Workbook wb in ExcelApplication.Workbooks)
      {
        retWorkbooks.Add(wb.Name);
      }
      return retWorkbooks;
    }

    /// <summary>
    /// Matches either the full file name or the name without its extension, so "Book1.xlsm" and
    /// "Book1" find the same workbook. It returns the first match, or null when none matches.
    /// </summary>
    public O9.Workbook GetWorkbookByName(String name)
    {
      O9::Workbook retWorkbook = null;

      foreach (O9::Workbook wb in ExcelApplication.Workbooks)
      {
        String strWBFileName = Path.GetFileNameWithoutExtension(wb.Name);
        if (wb.Name == name || strWBFileName == name)
        {
          retWorkbook = wb;
          break;
        }
      }
      return retWorkbook;
    }

    #endregion Workbooks

    #region SubFunctions

    /// <summary>
    /// Checks the declaration text without regard to case. It needs "public " somewhere in it and
    /// the name directly followed by "()". For example, "Public Sub Run()" passes, while "Public
    /// Sub Run(x)" and "Sub Run()" fail.
    /// </summary>
    private Boolean IsPublicWithoutParam(string strProcBody, string strProcName)
    {
      strProcBody = strProcBody.ToLower();
      strProcName = strProcName.ToLower();
      if (strProcBody.IndexOf("public ") == -1)
        return false;
      if (strProcBody.IndexOf(strProcName + "()") == -1)
        return false;
      return true;
    }

    public void GetProcedureByName(CodePane pane, String strProc, out String strBody, out Int32 nStartLine, out Int32 nEndLine)
    {
      strBody = "";
      nStartLine = -1;
      nEndLine = -1;
      List<String> retProcs = new List<string>();
      CodeModule module = pane.CodeModule;
      Int32 nLine = module.CountOfDeclarationLines + 1;
      // Walks only Sub/Function procedures (vbext_pk_Proc). The name match ignores case.
      // nStartLine is the declaration line, while nEndLine is derived from the start line
      // including leading comments, and strBody runs from the declaration line up to nEndLine.
      while (nLine < module.CountOfLines)
      {
        //get proc name  proc type
        vbext_ProcKind procKind;
        String procName;
        procName = module.get_ProcOfLine(nLine, out procKind);
        // Only Sub/Function procedures are considered. Other kinds are skipped by jumping past
        // their start line plus line count. When no name matches, the outputs stay at "", -1 and
        // -1.
        if (procKind == vbext_ProcKind.vbext_pk_Proc)
        {
          int bodyLine = module.get_ProcBodyLine(procName, procKind);
          String procBody = module.get_Lines(bodyLine, 1);
          //get proc start line
          int startLine = module.get_ProcStartLine(procName, procKind);
          //get proc count lines
          int lineCount = module.get_ProcCountLines(procName, procKind);
          if (procName.ToLower() == strProc.ToLower())
          {
            nStartLine = bodyLine;
            nEndLine = startLine + lineCount;
            strBody = module.get_Lines(nStartLine, nEndLine - nStartLine);
            return;
          }
          //get next line
          nLine = startLine + lineCount + 1;
          retProcs.Add(procName);
        }
        else
          nLine = module.get_ProcStartLine(procName, procKind) + module.get_ProcCountLines(procName, procKind) + 1;
      }
    }

    /// <summary>
    /// Returns the name of the Sub/Function containing the selection's start line, leading comments
    /// included. It returns "" when the caret is in the declarations or in a procedure of another
    /// kind.
    /// </summary>
    public String GetCurrentProcedure(CodePane pane)
    {
      Int32 startLine;
      Int32 startCol;
      Int32 endLine;
      Int32 endCol;
      pane.GetSelection(out startLine, out startCol, out endLine, out endCol);

      List<String> retProcs = new List<string>();

      CodeModule module = pane.CodeModule;
      int nLine;
      //get the first line in active codepane
      nLine = module.CountOfDeclarationLines + 1;
      while (nLine < module.CountOfLines)
      {
        //get proc name  proc type
        vbext_ProcKind procKind;
        String procName;
        procName = module.get_ProcOfLine(nLine, out procKind);
        if (procKind == vbext_ProcKind.vbext_pk_Proc)
        {
          int startLine1 = module.get_ProcBodyLine(procName, procKind);
          String procBody = module.get_Lines(startLine1, 1);
          //get proc start line
          int startLine2 = module.get_ProcStartLine(procName, procKind);
          //get proc count lines
          int lineCount = module.get_ProcCountLines(procName, procKind);
          // The end bound is exclusive, so the line just after the procedure does not count as
          // inside it.
          if (startLine >= startLine2 && startLine < startLine2 + lineCount)
            return procName;

          //get next line
          nLine = startLine2 + lineCount + 1;
          retProcs.Add(procName);
        }
        else
          nLine = module.get_ProcStartLine(procName, procKind) + module.get_ProcCountLines(procName, procKind) + 1;
      }
      return "";
    }

    /// <summary>
    /// Lists the module's Sub/Function names in the order they appear. Procedures of other kinds,
    /// such as properties, are skipped.
    /// </summary>
    public List<String> GetListOfProcedure(CodePane pane)
    {
      List<String> retProcs = new List<string>();

      CodeModule module = pane.CodeModule;
      int nLine;
      //get the first line in active codepane
      nLine = module.CountOfDeclarationLines + 1;
      while (nLine < module.CountOfLines)
      {
        //get proc name  proc type
        vbext_ProcKind procKind;
        String procName;
        procName = module.get_ProcOfLine(nLine, out procKind);
        if (procKind == vbext_ProcKind.vbext_pk_Proc)
        {
          int startLine = module.get_ProcBodyLine(procName, procKind);
          String procBody = module.get_Lines(startLine, 1);
          //get proc start line
          startLine = module.get_ProcStartLine(procName, procKind);
          //get proc count lines
          int lineCount = module.get_ProcCountLines(procName, procKind);
          //get next line
          nLine = startLine + lineCount + 1;
          retProcs.Add(procName);
        }
        else
          nLine = module.get_ProcStartLine(procName, procKind) + module.get_ProcCountLines(procName, procKind) + 1;
      }
      return retProcs;
    }

    /// <summary>
    /// Scans only standard modules of the active project. It keeps a procedure only when its
    /// declaration line passes IsPublicWithoutParam, so public procedures that take parameters and
    /// procedures in class or form modules are left out.
    /// </summary>
    public List<String> GetListProcedures()
    {
      List<String> retProcs = new List<string>();


      VBProject vbp = _VBE.ActiveVBProject;
      //standard Modules
      CodeModule module;
      foreach (VBComponent vbc in vbp.VBComponents)
      {
        if (vbc.Type == PelneLia.Interop.VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule)
        {
          module = vbc.CodeModule;
          int nLine;
          //get the first line in active codepane
          nLine = module.CountOfDeclarationLines + 1;
          while (nLine < module.CountOfLines)
          {
            //get proc name  proc type
            vbext_ProcKind procKind;
            String procName;
            procName = module.get_ProcOfLine(nLine, out procKind);
            if (procKind == vbext_ProcKind.vbext_pk_Proc)
            {
              int startLine = module.get_ProcBodyLine(procName, procKind);
              String procBody = module.get_Lines(startLine, 1);
              //get proc start line
              startLine = module.get_ProcStartLine(procName, procKind);
              //get proc count lines
              int lineCount = module.get_ProcCountLines(procName, procKind);
              //get next line
              nLine = startLine + lineCount + 1;

              if (IsPublicWithoutParam(procBody, procName))
              {
                retProcs.Add(procName);
              }
            }
            else
              nLine = module.get_ProcStartLine(procName, procKind) + module.get_ProcCountLines(procName, procKind) + 1;
          }
        }
      }
      return retProcs;
    }
    #endregion

    #region Styles

    /// <summary>
    /// Returns each style's local name from the active workbook, in the collection's order.
    /// </summary>
    public List<String> GetListOfStyle()
    {
      List<String> retStyleList = new List<String>();
      O9::Workbook wb = ExcelApplication.ActiveWorkbook;

      O9::Styles styles = wb.Styles;
      foreach (O9::Style item in styles)
      {
        String strSheetName = item.NameLocal;
        retStyleList.Add(strSheetName);
      }
      return retStyleList;
    }

    #endregion

    #region worksheet

    /// <summary>
    /// The cast throws when the active sheet is not a worksheet, such as a chart sheet.
    /// </summary>
    public String GetActiveSheetName()
    {
      Worksheet ws = (Worksheet)ExcelApplication.ActiveSheet;
      return ws.Name;
    }
    #endregion
  }
}
