/*
 * Part of the add-in's connection class that writes VBA into the VBA editor and opens its tool
 * windows and dialogs. Four builders each get a new UserForm from CreateUserFormForSelectBox,
 * generate VBA that fills a list box, merge it into a resource template with string.Format and
 * append the result to the form's code module. Two methods work out a VBA version string. Tool
 * windows and dialogs are created on first use, cached in fields and reused. The code tool
 * commands act on the active code pane or selected component. Paste Special relies on Copy Special
 * having run first, because it reads the source form from the shared cmpSource field.
 */
using System;
using System.Collections.Generic;
using EXCEL = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;
using ValneTec.Utils;
using ValneTec.Forms;
using ValneTec.UserCtrl;
using System.Reflection;
using System.Xml.Linq;
using System.ComponentModel;
using PelneLia.Interop.VBAExtensibility;
using AddIn = PelneLia.Interop.VBAExtensibility.AddIn;
using VBComponent = PelneLia.Interop.VBAExtensibility.VBComponent;
using CodeModule = PelneLia.Interop.VBAExtensibility.CodeModule;
using AccessApp = Microsoft.Office.Interop.Access.Application;
using OutlookApp = Microsoft.Office.Interop.Outlook.Application;
using PowPntApp = Microsoft.Office.Interop.PowerPoint.Application;
using WordApp = Microsoft.Office.Interop.Word.Application;
using Process = System.Diagnostics.Process;
using Window = PelneLia.Interop.VBAExtensibility.Window;
using VBE = PelneLia.Interop.VBAExtensibility.VBE;
using StringReader = System.IO.StringReader;
using ValneTec.Properties;
using Type = System.Type;

namespace ValneTec;
public partial class Connect : PelneLia.Interop.Extensibility.IDTExtensibility2
{
    /// <summary>
    /// Returns the editor object held in _VBE, so hosted controls that received this instance
    /// through SetConnect can reach the editor.
    /// </summary>
    public VBE GetVBE()
    {
        return _VBE;
    }

    #region 1 Create UserForm for SelectBox

    /// <summary>
    /// Builds a select box whose items are the cells of strRange on strSheet, skipping any cell
    /// whose value is in lstExclude and preselecting the cell equal to strDefault.
    /// </summary>
    public void CreateUserFormForSelectBoxFromRange(string formname, string title, string prompt, bool bIsMultipleSelection, string strSheet, string strRange,
        string strDefault, List<string> lstExclude)
    {
        VBComponent mUserForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
        CodePane mUserFormCodePane = mUserForm.CodeModule.CodePane;
        string strCode = ValneTec.Properties.Resources.SelectBox_Code_FromRange;
        string strExclude = "";
        // Indent width for the generated VBA lines; 8 places them inside the loop body of the
        // template, and each nested If adds 4.
        int intTab = 8;
        // Builds one If condition over several lines with VBA line continuations. For lstExclude =
        // [A, B, C] it yields "If cell.Value <> "A" And _" at indent 8, "cell.Value <> "B" And _"
        // and "cell.Value <> "C" Then" at indent 12, and the body follows at 12. A single entry
        // gives just "If cell.Value <> "A" Then".
        if (lstExclude.Count > 0)
        {
            int i = 0;
            foreach (string strItem in lstExclude)
            {
                if (i == 0)
                {
                    if (lstExclude.Count == 1)
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If cell.Value <> \"{strItem}\" Then", intTab);
                    }
                    else
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If cell.Value <> \"{strItem}\" And _", intTab);
                    }
                    // Raised once, after the first line, so the continuation lines and the loop
                    // body sit one level deeper than the opening If.
                    intTab += 4;
                }
                else if (i == lstExclude.Count - 1)
                {
                    strExclude = StringUtils.AddCode(strExclude, $"cell.Value <> \"{strItem}\" Then", intTab);
                }
                else
                {
                    strExclude = StringUtils.AddCode(strExclude, $"cell.Value <> \"{strItem}\" And _", intTab);
                }
                i++;
            }
        }
        // The body adds the item and selects it when it equals strDefault. "intTab += 4" in the
        // argument changes intTab itself, so Selected(i) goes to 12 and "intTab -= 4" brings End
        // If back to 8 (with no exclusions).
        strExclude = StringUtils.AddCode(strExclude, "lstItem.AddItem cell.Value", intTab);
        strExclude = StringUtils.AddCode(strExclude, $"If cell.Value = \"{strDefault}\" Then", intTab);
        strExclude = StringUtils.AddCode(strExclude, "lstItem.Selected(i) = True", intTab += 4);
        strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4);
        // i is only increased for items actually added, so Selected(i) keeps pointing at the
        // matching list index even when cells are skipped. With exclusions, the outer If is closed
        // at the indent it was opened with.
        if (lstExclude.Count > 0)
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab);
            strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4, useNewLine: false);
        }
        else
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab, useNewLine: false);
        }
        // The template gets the sheet as {0}, the range as {1} and the generated block as {2}.
        // Literal braces in the resource must be doubled, or string.Format throws a
        // FormatException.
        string strFormCode = string.Format(strCode, strSheet, strRange, strExclude);
        mUserFormCodePane.CodeModule.AddFromString(strFormCode);
        mUserForm.Activate();
    }

    /// <summary>
    /// Builds a select box from a fixed list of values typed as one comma-separated string, with
    /// strDefault given to the template for preselection.
    /// </summary>
    public void CreateUserFormForSelectBoxFromCommaSeparatedList(string formname, string title, string prompt, bool bIsMultipleSelection, string strValues, string strDefault)
    {
        VBComponent mUserForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
        CodePane mUserFormCodePane = mUserForm.CodeModule.CodePane;
        //add options to userform
        strValues = StringUtils.RemoveLineBreaks(strValues);
        string[] strValueArray = StringUtils.SplitByComma(strValues);
        string strArrValues = "";
        // Each value goes through StringUtils.PutQuote and the results are joined with ", " into
        // one list for the template's {0} slot; an empty array leaves the list empty.
        foreach (string strValue in strValueArray)
        {
            if (strArrValues != "")
                strArrValues += ", ";
            strArrValues += StringUtils.PutQuote(strValue);
        }
        string strCode = ValneTec.Properties.Resources.SelectBox_Code_CommaSeparatedList;
        string strFormCode = string.Format(strCode, strArrValues, strDefault);
        mUserFormCodePane.CodeModule.AddFromString(strFormCode);
        mUserForm.Activate();
    }

    /// <summary>
    /// Builds a select box listing worksheet names, with the same exclusion and default logic as
    /// the range version but testing ws.Name. Depending on action, it appends helper macros.
    /// </summary>
    public void CreateUserFormForSelectBoxFromWorksheets(string formname, string title, string prompt, bool bIsMultipleSelection, Enum_Actions_Sheet_ForSelectBox action,
        string strAction, string strDefault, List<string> lstExclude)
    {
        VBComponent mUserForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
        CodePane mUserFormCodePane = mUserForm.CodeModule.CodePane;
        string strCode = ValneTec.Properties.Resources.SelectBox_Code_Worksheets;
        string strExclude = "";
        int intTab = 8;
        if (lstExclude.Count > 0)
        {
            int i = 0;
            foreach (string strItem in lstExclude)
            {
                if (i == 0)
                {
                    if (lstExclude.Count == 1)
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If ws.Name <> \"{strItem}\" Then", intTab);
                    }
                    else
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If ws.Name <> \"{strItem}\" And _", intTab);
                    }
                    intTab += 4;
                }
                else if (i == lstExclude.Count - 1)
                {
                    strExclude = StringUtils.AddCode(strExclude, $"ws.Name <> \"{strItem}\" Then", intTab);
                }
                else
                {
                    strExclude = StringUtils.AddCode(strExclude, $"ws.Name <> \"{strItem}\" And _", intTab);
                }
                i++;
            }
        }
        strExclude = StringUtils.AddCode(strExclude, "lstItem.AddItem ws.Name", intTab);
        strExclude = StringUtils.AddCode(strExclude, $"If ws.Name = \"{strDefault}\" Then", intTab);
        strExclude = StringUtils.AddCode(strExclude, "lstItem.Selected(i) = True", intTab += 4);
        strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4);
        if (lstExclude.Count > 0)
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab);
            strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4, useNewLine: false);
        }
        else
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab, useNewLine: false);
        }
        // In this template the generated block is {0} and strAction is {1}, which is the opposite
        // order from the range template.
        string strFormCode = string.Format(strCode, strExclude, strAction);
        // SaveAsPDF and SaveAsOwnXLSX only need the save macro, while the two e-mail actions also
        // need the send macro. Any other action value appends nothing.
        switch (action)
        {
            case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
            case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                strFormCode += Environment.NewLine + ValneTec.Properties.Resources.Macro_SaveSheet;
                break;
            case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
            case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                strFormCode += Environment.NewLine + ValneTec.Properties.Resources.Macro_SaveSheet;
                strFormCode += Environment.NewLine + ValneTec.Properties.Resources.Macro_SendEmail;
                break;
        }
        mUserFormCodePane.CodeModule.AddFromString(strFormCode);
        mUserForm.Activate();
    }

    /// <summary>
    /// Builds a select box listing workbook names (nm.Name), with the same exclusion and default
    /// logic, and an event line chosen from nAction.
    /// </summary>
    public void CreateUserFormForSelectBoxFromNamedRanges(string formname, string title, string prompt, bool bIsMultipleSelection, int nAction, string strDefault,
        List<string> lstExclude)
    {
        VBComponent mUserForm = CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);
        CodePane mUserFormCodePane = mUserForm.CodeModule.CodePane;
        string strExclude = "";
        int intTab = 8;
        if (lstExclude.Count > 0)
        {
            int i = 0;
            foreach (string strItem in lstExclude)
            {
                if (i == 0)
                {
                    if (lstExclude.Count == 1)
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If nm.Name <> \"{strItem}\" Then", intTab);
                    }
                    else
                    {
                        strExclude = StringUtils.AddCode(strExclude, $"If nm.Name <> \"{strItem}\" And _", intTab);
                    }
                    intTab += 4;
                }
                else if (i == lstExclude.Count - 1)
                {
                    strExclude = StringUtils.AddCode(strExclude, $"nm.Name <> \"{strItem}\" Then", intTab);
                }
                else
                {
                    strExclude = StringUtils.AddCode(strExclude, $"nm.Name <> \"{strItem}\" And _", intTab);
                }
                i++;
            }
        }
        strExclude = StringUtils.AddCode(strExclude, "lstItem.AddItem nm.Name", intTab);
        strExclude = StringUtils.AddCode(strExclude, $"If nm.Name = \"{strDefault}\" Then", intTab);
        strExclude = StringUtils.AddCode(strExclude, "lstItem.Selected(i) = True", intTab += 4);
        strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4);
        if (lstExclude.Count > 0)
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab);
            strExclude = StringUtils.AddCode(strExclude, "End If", intTab -= 4, useNewLine: false);
        }
        else
        {
            strExclude = StringUtils.AddCode(strExclude, "i = i + 1", intTab, useNewLine: false);
        }
        // nAction is cast without range checking, so any value other than GoToRange falls into the
        // placeholder branch.
        Enum_Actions_SelectNamedRange action = (Enum_Actions_SelectNamedRange)nAction;

        string strEvent = "";
        if (action == Enum_Actions_SelectNamedRange.GoToRange)
        {
            // The generated VBA jumps to the name that is selected at index i of the list box.
            strEvent = "Application.Goto Reference:=lstItem.List(i)";
        }
        else
        {
            // The leading apostrophe turns the resource text into a VBA comment line, giving the
            // user a marked spot to write their own handler.
            strEvent = "'" + ValneTec.Properties.Resources.Insert_code_here;
        }

        string strCode = ValneTec.Properties.Resources.SelectBox_Code_NamedRanges;
        string strFormCode = string.Format(strCode, strExclude, strEvent);
        mUserFormCodePane.CodeModule.AddFromString(strFormCode);
        mUserForm.Activate();
    }
    #endregion

    #region Get information

    /// <summary>
    /// Maps the host application's version to a VBA version string. It starts from the editor's
    /// version and lets the host's own Version replace it for each known host type. For example,
    /// "16.0" gives "7.1" and "14.0" gives "7.0", while a null version returns "11.0".
    /// </summary>
    public string GetVBAVersionPrevious()
    {
        var version = this._VBE.Version;
        switch (this.MainAppType)
        {
            case ApplicationType.Excel:
                version = this.ExcelApplication.Version;
                break;
            case ApplicationType.Word:
                version = this.WordApplication.Version;
                break;
            case ApplicationType.PowerPoint:
                version = this.PowerPointApplication.Version;
                break;
            case ApplicationType.Access:
                version = this.AccessApplication.Version;
                break;
            case ApplicationType.Outlook:
                version = this.OutlookApplication.Version;
                break;
        }

        var result = "";
        if (version == null)
            return "11.0";
        // Only the first four characters are compared, so longer version strings still match the
        // cases below. A version with no case yields an empty string.
        if (version.Length > 4)
            version = version.Substring(0, 4);
        switch (version)
        {
            case "15.0":
            case "16.0":
                result = "7.1";
                break;
            case "14.0":
                result = "7.0";
                break;
            case "12.0":
                result = "6.5";
                break;
            case "11.0":
                result = "6.4";
                break;
        }

        return result;
    }

    /// <summary>
    /// Picks the registry VBA version that best fits the editor's version. The loop assumes
    /// RegEdit.GetVBAVersionList is sorted ascending and stops at the first entry above the editor
    /// version. With keys [6.0, 7.0, 7.1] and editor "6.5", the result is "6.0".
    /// </summary>
    public string GetVBAVersion()
    {
        string returnValue = this._VBE.Version;
        string[] keyVersions = RegEdit.GetVBAVersionList();

        // Parsed with the invariant culture so "7.1" reads the same under locales that use a comma
        // as the decimal separator; a non-numeric version throws here.
        double version = Convert.ToDouble(returnValue, System.Globalization.CultureInfo.InvariantCulture);
        foreach (string value in keyVersions)
        {
            double keyVersion = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
            if (keyVersion <= version)
            {
                returnValue = value;
            }
            else
            {
                break;
            }
        }
        // If no key was at or below the editor version, returnValue still holds the raw editor
        // version; it is then not in the list and is replaced by the last (highest) key. With
        // editor "5.0" and the keys above, the result is "7.1". An empty list yields the fixed
        // fallback string.
        if (keyVersions.Length != 0)
        {
            bool expected = false;
            foreach (string value2 in keyVersions)
            {
                if (returnValue == value2)
                {
                    expected = true;
                    break;
                }
            }
            
            if (!expected)
            {
                returnValue = keyVersions[keyVersions.Length - 1];
            }
        }
        else
        {
            returnValue = "temp_1.0";
        }

        return returnValue;
    }

    #endregion

    #region Tool Menu Commands

    #region 5 Show Windows
    /// <summary>
    /// Creates the Code Fragments tool window only when the host is Excel. For other hosts the
    /// field stays null and nothing is shown.
    /// </summary>
    private void ShowCodeFragment()
    {
        if (MainAppType == ApplicationType.Excel)
        {
            if (_wndCodeFragment == null)
            {
                object _ucCodeFragmentObj = null;
                // CreateToolWindow hosts the user control named by the ProgID and hands the
                // created control back through the ref argument. The GUID string identifies the
                // tool window to the editor.
                _wndCodeFragment = _VBE.Windows.CreateToolWindow(_AddIn, "ValneTec.UserCtrl.UserControlCodeFragment", "Code Fragments", "3284FB2F-FB1E-43F1-8F40-ABCB5C60373D", ref _ucCodeFragmentObj);
                _ucCodeFragment = (UserControlCodeFragment)_ucCodeFragmentObj;
                // Gives the control a reference to this instance so it can call back into the
                // add-in.
                _ucCodeFragment.SetConnect(this);
            }
        }
        if (_wndCodeFragment != null)
        {
            _wndCodeFragment.Visible = true;
        }
    }

    /// <summary>
    /// Lazily creates the AI Code Generator tool window once and then only toggles its visibility
    /// on later calls.
    /// </summary>
    private void ShowCodeGenerator()
    {
        if (_wndCodeGenerator == null)
        {
            object _ucCodeGeneratorObj = null;
            _wndCodeGenerator = _VBE.Windows.CreateToolWindow(_AddIn, "ValneTec.UserCtrl.UserControlCodeGenerator", "AI Code Generator", "8BD9CB79-AA2B-44D4-8FED-4455CE9F335A", ref _ucCodeGeneratorObj);
            _ucCodeGenerator = (UserControlCodeGenerator)_ucCodeGeneratorObj;
            _ucCodeGenerator.SetConnect(this);
        }
        if (_wndCodeGenerator != null)
        {
            _wndCodeGenerator.Visible = true;
        }
    }

    /// <summary>
    /// Creates the code explorer window on first call and fills its tree. Every call, including the
    /// first, then shows it and calls UpdateCodeExplorer so its contents follow the current editor
    /// state.
    /// </summary>
    private void ShowSuperProjectExplorer()
    {
        if (_wndSuperProjectExplorer == null)
        {
            object _ucProjectExplorerObj = null;
            _wndSuperProjectExplorer = _VBE.Windows.CreateToolWindow(_AddIn, "ValneTec.UserCtrl.UserControlCodeExplorer", "Code Explorer - ValneTec", "218922DE-C9F6-44B7-9F7E-5D80F9DE6937", ref _ucProjectExplorerObj);
            _ucProjectExplorer = (UserControlCodeExplorer)_ucProjectExplorerObj;
            _ucProjectExplorer.SetConnect(this);
            _ucProjectExplorer.RefreshTree(true);
        }
        if (_wndSuperProjectExplorer != null)
        {
            _wndSuperProjectExplorer.Visible = true;
            this.UpdateCodeExplorer();
        }
    }

    public void HideSuperProjectExplorer()
    {
        if (_wndSuperProjectExplorer != null)
            _wndSuperProjectExplorer.Visible = false;
    }

    /// <summary>
    /// Toggles docking of the code explorer. It needs ShowSuperProjectExplorer to have created the
    /// window first. A caption different from that of its LinkedWindowFrame is read as being linked
    /// into a frame, so the window is removed from it; otherwise it is linked into the main window.
    /// </summary>
    public void DockSuperProjectExplorer()
    {
        var dockingStatus = this._wndSuperProjectExplorer.Caption != this._wndSuperProjectExplorer.LinkedWindowFrame.Caption;
        if (dockingStatus)
        {
            this._wndSuperProjectExplorer.LinkedWindowFrame.LinkedWindows.Remove(this._wndSuperProjectExplorer);
        }
        else
        {
            this._VBE.MainWindow.LinkedWindows.Add(this._wndSuperProjectExplorer);
        }
    }

    #endregion

    /// <summary>
    /// Works out the initial search text from the active pane's selection and opens the Find All
    /// dialog with it. A single dialog instance is kept and reused.
    /// </summary>
    public void ShowSuperFind()
    {
        CodePane selectedPane = _VBE.ActiveCodePane;
        if (selectedPane == null)
        {
            MessageBox.Show(ValneTec.Properties.Resources.Open_any_Module);
            return;
        }
        string txtFindWhat = "";
        selectedPane.GetSelection(out int topLine, out int topColumn, out int bottomLine, out int bottomColumn);
        // Only the first selected line is read, as CodeModule[line, 1] returns one line of text.
        string selectedText = selectedPane.CodeModule[topLine, 1];
        if (topLine == bottomLine)
        {
            // With a bare caret, the word under it is chosen. The caret column is 1-based and
            // IndexOf is 0-based. For "Dim total As Long" with the caret at column 5, "Dim" fails
            // (5 <= 4 is false) and "total" matches (4 < 5 <= 10). IndexOf finds the first
            // occurrence, so a repeated word is judged by its first position.
            if (topColumn == bottomColumn)
            {
                string[] words = selectedText.Split(new char[] { ' ' });
                foreach (string word in words)
                {
                    int firstCharColumn = selectedText.IndexOf(word);
                    int wordLength = word.Length;
                    if (topColumn > firstCharColumn && topColumn <= firstCharColumn + wordLength + 1)
                    {
                        txtFindWhat = word;
                        break;
                    }
                }
            }
            else
            {
                // A selection within one line is cut out directly: columns 5 to 10 give
                // Substring(4, 5). A selection across lines uses the whole first line.
                txtFindWhat = selectedText.Substring(topColumn - 1, bottomColumn - topColumn);
            }
        }
        else
        {
            txtFindWhat = selectedText;
        }
        if (dlgFindAll == null)
        {
            dlgFindAll = new FrmFindAll();
        }

        dlgFindAll.ShowDlg(this, txtFindWhat);
    }

    public void ShowAPIViewer()
    {
        if (dlgAPIViewer == null)
        {
            dlgAPIViewer = new FrmAPIViewer();
        }

        dlgAPIViewer.ShowDlg(this);
    }

    #region 6 Code Tools Menu Item Click

    // ********************************************************************************************************
    // 1 Action "Add Comment"
    // ********************************************************************************************************
    private void CommentClick()
    {
        // The entry is logged with the declaring type and method taken from the current stack
        // frame.
        LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType + "   Method: " + new StackFrame().GetMethod());
        try
        {
            CodePane selectedPane = _VBE.ActiveCodePane;
            if (selectedPane == null)
            {
                return;
            }
            // Nothing is commented unless the selection text is non-empty. The result of
            // DetectComment then decides how CommentSelection treats the selected lines.
            string currCode = GetSelection(selectedPane);
            if (string.IsNullOrEmpty(currCode))
            {
                MessageBox.Show(ValneTec.Properties.Resources.Please_select_the_code);
                return;
            }
            CommentSelection(selectedPane, DetectComment(selectedPane));
        }
        catch (Exception ex)
        {
            LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex);
            MessageBox.Show(ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    // ********************************************************************************************************
    // 2 Action "Remove Excess Empty Lines"
    // ********************************************************************************************************
    private void RemoveExcessLineBreaksClick()
    {
        try
        {
            CodePane selectedPane = _VBE.ActiveCodePane;
            if (selectedPane == null)
            {
                return;
            }
            CodeModule mCode = selectedPane.CodeModule;
            RemoveExcessLineBreaksClick(mCode);
        }
        catch (Exception ex)
        {
            LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex);
            MessageBox.Show(ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    /// <summary>
    /// Collapses runs of blank lines (whitespace-only counts as blank) so that at most nMax of them
    /// remain in a row. After a deletion nLine stays put, because the next line moves up into that
    /// position, and CountOfLines is re-read on every pass. For example, three blank lines in a row
    /// are counted 1, 2 and 3: the first is kept and the other two are deleted.
    /// </summary>
    private void RemoveExcessLineBreaksClick(CodeModule mCode)
    {
        int nMax = 1;
        int nEmptyCount = 0;
        int nLine = 1;
        while (true)
        {
            if (nLine > mCode.CountOfLines) return;
            string strLine = mCode[nLine, 1];
            strLine = strLine.Trim();
            if (strLine == "")
            {
                nEmptyCount++;
            }
            else
            {
                nEmptyCount = 0;
            }
            if (nEmptyCount > nMax) mCode.DeleteLines(nLine, 1);
            else nLine++;
        }
    }

    // ********************************************************************************************************
    // 3 Action "Paste Special"
    // ********************************************************************************************************
    private void PasteSpecial_Click()
    {
        // Works only on a UserForm designer, and only when the clipboard holds control names.
        VBComponent selectedComponent = this._VBE.SelectedVBComponent;
        if (selectedComponent.Type != vbext_ComponentType.vbext_ct_MSForm) return;
        List<string> formPasteObjs = GetSelectedObjectNames();
        if (formPasteObjs.Count() == 0) return;

        List<string> formObjectArray = new List<string>();
        List<string> formObjectInCommon = new List<string>();
        Microsoft.Vbe.Interop.Forms.UserForm desUserForm = (Microsoft.Vbe.Interop.Forms.UserForm)selectedComponent.Designer;
        // Collects the names of the controls already on the destination form to detect collisions.
        foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in desUserForm.Controls)
        {
            formObjectArray.Add(ctrl.Name);
        }
        foreach (string strPaste in formPasteObjs)
        {
            foreach (string strObj in formObjectArray)
            {
                if (strPaste == strObj)
                {
                    formObjectInCommon.Add(strPaste);
                    break;
                }
            }
        }
        // When any pasted name already exists, the paste is cancelled and the conflicting names
        // are listed. The text becomes "control exists" for one name and "controls exist" for
        // several.
        if (formObjectInCommon.Count() > 0)
        {
            bool oneItem = formObjectInCommon.Count() == 1;
            string objList = $"The following control{(oneItem ? "" : "s")} exist{(oneItem ? "s" : "")} in the destination UserForm" +
                Environment.NewLine;
            foreach (string item in formObjectInCommon)
            {
                objList += Environment.NewLine + "   " + item;
            }
            MessageBox.Show(objList, "ValneTec", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else
        {
            desUserForm.Paste();

            #region Copy the subs of the pasted controls
            // Copies the event procedures of the pasted controls from cmpSource, the form
            // remembered by CopySpecial_Click, so Copy Special must have run first. A line starts
            // capturing when its lowercased text contains "sub <control>_", which matches "Private
            // Sub btnOK_Click" for a control named btnOK.
            int nMaxLine = cmpSource.CodeModule.CountOfLines;
            bool bFindSub = false;
            bool bFindRepeatedSub = false;
            bool bEndSub = false;
            string strAllCode = "";
            string strSubCode = "";
            for (int i = 1; i <= nMaxLine; i++)
            {
                string strLine = cmpSource.CodeModule[i, 1];
                string strLineLower = strLine.Trim().ToLower();
                bFindRepeatedSub = false;
                foreach (string controlName in formPasteObjs)
                {
                    string strSubtoFind = $"sub {controlName.ToLower()}_";
                    if (strLineLower.IndexOf(strSubtoFind) != -1)
                    {
                        //This Sub belongs to a pasted control, so copy it.
                        bFindRepeatedSub = true;
                        break;
                    }
                }
                if (bFindRepeatedSub)
                {
                    bFindSub = true;
                }
                // "end sub" is found anywhere in the lowercased line, so the text as a substring
                // also counts.
                if (strLineLower.IndexOf("end sub") != -1)
                {
                    bEndSub = true;
                }
                // The two flags form a small state machine. With neither set, the line is outside
                // a copied procedure and is skipped. With only the end flag set, a non-copied
                // procedure has just ended and the end flag is reset. Inside a capture, lines are
                // appended. When both are set, the captured procedure is closed, added to
                // strAllCode and the buffer is cleared.
                if (!bFindSub && !bEndSub)
                {
                    //the Sub End hasn't been copied.
                    //or it is out of the Sub block
                    //Skip this single line.
                }
                else if (!bFindSub && bEndSub)
                {
                    //skip this End Sub
                    bFindSub = false;
                    bEndSub = false;
                }
                else if (bFindSub && !bEndSub)
                {
                    //keep this line and read the next line
                    if (strSubCode != "" && bFindRepeatedSub)
                    {
                        //find a new SubBegin and find repeated sub before, so clear 
                        //strSubCode
                        bFindSub = true;
                        bEndSub = false;
                        strSubCode = strLine + Environment.NewLine;
                    }
                    else
                        strSubCode += strLine + Environment.NewLine;
                }
                else
                {
                    //add sub end
                    strSubCode += strLine + Environment.NewLine;
                    //finish one block, reset variables
                    bFindSub = false;
                    bEndSub = false;
                    //add subCode to the string;
                    strAllCode += strSubCode + Environment.NewLine;
                    strSubCode = "";                                    
                }
            }
            //copy strAllCode into the destination form
            selectedComponent.CodeModule.AddFromString(strAllCode);
            #endregion
        }
    }
    /// <summary>
    /// Reads control names from the "MS Forms Bag" clipboard format placed there by UserForm.Copy.
    /// </summary>
    private List<string> GetSelectedObjectNames()
    {
        List<string> formPasteObjs = new List<string>();
        var data = Clipboard.GetData("MS Forms Bag");
        if (data == null) return formPasteObjs;
        try
        {
            var ms = (MemoryStream)data;
            byte[] buffer = ms.ToArray();
            int nLen = 0;
            // Scans for the byte sequence 0, 0xE5, 1. At each hit it takes a length from offset 5
            // and decodes that many bytes from offset 21 as UTF-8. The loop bound keeps the
            // three-byte pattern test inside the buffer.
            for (int i = 0; i < buffer.Length - 3; i++)
            {
                #region detect controls
                if (buffer[i] == 0)
                {
                    if (buffer[i + 1] == 0xE5)
                    {
                        if (buffer[i + 2] == 1)
                        {
                            nLen = buffer[i + 5];
                            byte[] itemValue = new byte[nLen];
                            for (int j = 0; j < nLen; j++)
                            {
                                itemValue[j] = buffer[i + 21 + j];
                            }

                            string strValue = Encoding.UTF8.GetString(itemValue);
                            formPasteObjs.Add(strValue);
                        }
                    }
                }
                #endregion
            }
        }
        catch
        {
        }
        return formPasteObjs;
    }

    private void CopySpecial_Click()
    {
        VBComponent selectedComponent = this._VBE.SelectedVBComponent;
        if (selectedComponent.Type != vbext_ComponentType.vbext_ct_MSForm) return;
        Microsoft.Vbe.Interop.Forms.UserForm selectedUserForm = (Microsoft.Vbe.Interop.Forms.UserForm)selectedComponent.Designer;
        // The clipboard is cleared before copying so that older clipboard data cannot mix with the
        // copied controls that Paste Special reads.
        Clipboard.Clear();
        selectedUserForm.Copy();
        //remember the source form for Paste Special
        cmpSource = selectedComponent;
    }
    #endregion

    // ********************************************************************************************************
    // 4 Action "Import Files"
    // ********************************************************************************************************
    public void ImportFiles()
    {
        // Lets the user pick several .frm, .bas or .cls files and imports each into the active VBA
        // project in the order the dialog returns them.
        var dlg = new OpenFileDialog
        {
            Filter = "VB Files (*.frm;*.bas;*.cls)|*.frm;*.bas;*.cls",
            Multiselect = true,
            Title = ValneTec.Properties.Resources.Import_Files
        };
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            foreach (string fileName in dlg.FileNames)
            {
                this._VBE.ActiveVBProject.VBComponents.Import(fileName);
            }
        }
    }

    // ********************************************************************************************************
    // 5 Action "Export All Modules"
    // ********************************************************************************************************
    public void ExportFiles()
    {
        var dlg = new FolderBrowserDialog
        {
            Description = ValneTec.Properties.Resources.Please_choose_a_folder_which_y
        };
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            var folderName = dlg.SelectedPath;
            var dateTimeString = DateTime.Now;
            // One timestamp prefix, in the form year(4) month day hour minute second (2 digits
            // each), is computed per export, so all files from one run share it and sort together.
            var prefix = $"{dateTimeString.Year:d4}{dateTimeString.Month:d2}{dateTimeString.Day:d2}{dateTimeString.Hour:d2}{dateTimeString.Minute:d2}{dateTimeString.Second:d2}";
            foreach (VBComponent vbComponent in this._VBE.ActiveVBProject.VBComponents)
            {
                // UserForms get .frm and standard modules get .bas; every other component type is
                // exported as .cls.
                var extName = ".cls";
                if (vbComponent.Type == vbext_ComponentType.vbext_ct_MSForm)
                    extName = ".frm";
                else if (vbComponent.Type == vbext_ComponentType.vbext_ct_StdModule)
                    extName = ".bas";
                var strPath = folderName + "\\" + prefix + "_" + vbComponent.Name + extName;
                vbComponent.Export(strPath);
            }
        }
    }

    #region 11 Action "Auto Indent"
    private void AutoIndentClick()
    {
        try
        {
            CodePane selectedPane = _VBE.ActiveCodePane;
            if (selectedPane == null)
            {
                return;
            }
            CodeModule mCode = selectedPane.CodeModule;
            IndentCode(mCode, true);
        }
        catch (Exception ex)
        {
            LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex);
            MessageBox.Show(ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    /// <summary>
    /// Re-indents a whole module. It reads the indent options from the registry, formats the full
    /// text through GetIndentCode and replaces the module's contents with the result.
    /// </summary>
    private void IndentCode(CodeModule mCode, bool bForceAutoIndentForInserting = true)
    {
        // 读取设置
        bool blnIndentEntireProcedureBody = RegEdit.GetIndentEntireProcedureBody();
        // These options only apply inside the entire-procedure-body mode. Because of short-circuit
        // &&, their registry values are not even read when that mode is off.
        bool blnIndentFirstCommentBlock = blnIndentEntireProcedureBody && RegEdit.GetIndentFirstCommentBlock();
        bool blnIndentFirstDeclarationBlock = blnIndentEntireProcedureBody && RegEdit.GetIndentFirstDeclarationBlock();
        bool blnIgnoreEmptyLinesWhenLocatingFirst = blnIndentEntireProcedureBody && RegEdit.GetIgnoreEmptyLinesWhenLocatingFirst();
        bool blnIndentCase = RegEdit.GetIndentCase();
        bool blnAlignContinuations = RegEdit.GetAlignContinuations();
        bool blnIgnoreOperators = RegEdit.GetIgnoreOperators();
        bool blnAlignDims = RegEdit.GetAlignDims();
        int AlignDimsLength = RegEdit.GetAlignDimsLength();
        bool blnAlignCommentsWithCode = RegEdit.GetAlignCommentsWithCode();
        int nEndOfLineCommentStyle = RegEdit.GetEndOfLineCommentStyle();
        int IAlignInColumnLength = RegEdit.GetAlignInColumnLength();
        // When the caller forces it (the default), the registry setting is not consulted.
        bool blnAutoIndentForInserting = bForceAutoIndentForInserting || RegEdit.GetAutoIndentForInserting();

        // CodeModule[1, n] returns all n lines as one string, which is the input to the formatter.
        string strCode = mCode[1, mCode.CountOfLines];
        strCode = GetIndentCode(strCode, blnIndentEntireProcedureBody, blnIndentFirstCommentBlock, blnIndentFirstDeclarationBlock, blnIgnoreEmptyLinesWhenLocatingFirst,
                      blnIndentCase, blnAlignContinuations, blnIgnoreOperators, blnAlignDims, AlignDimsLength, blnAlignCommentsWithCode,
                      nEndOfLineCommentStyle, IAlignInColumnLength, blnAutoIndentForInserting);
        // clear all code
        mCode.DeleteLines(1, mCode.CountOfLines);
        // insert the formatted code
        mCode.InsertLines(1, strCode);
        // removed the last empty line if necessary
        string[] strLines = StringUtils.GetLines(strCode);
        // Inserting text whose last line is empty leaves an extra blank line at the end of the
        // module, so that last line is removed.
        if (strLines[strLines.Count() - 1].Trim() == "") mCode.DeleteLines(mCode.CountOfLines, 1);
    }
    #endregion

    #endregion
}
