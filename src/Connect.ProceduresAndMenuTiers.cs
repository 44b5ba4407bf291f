/*
 * Supports a VBA editor add-in in three ways. First, it fills placeholders in stored code snippets
 * with the active Excel workbook, sheet and selection, and can optionally rewrite them into
 * declared variables. Second, it finds, selects, deletes, comments out and renames Sub and
 * Function procedures in a CodePane, either by scanning line text or by asking the CodeModule for
 * procedure extents. Third, it shows or hides licence-tiered command-bar buttons. RefreshButtons
 * sets LicenseInfo.CurrentTier and rebuilds menuOptions, and ShowCommandBarControl reads both, so
 * the tier must be loaded before buttons are updated.
 */
using ValneTec.Forms;
using Microsoft.Office.Core;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Excel=Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using ValneTec.Utils;
using System.IO;
using System.Xml.Linq;

namespace ValneTec
{
    /// <summary>
    /// The object for implementing an Add-in.
    /// </summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// read code of the custom code item and replace placeholders
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        string PlaceholderReplace(string file)
        {
            // The node lookup and the Code attribute read sit outside the try, so a failure here
            // reaches the caller instead of being swallowed.
            XElement elementFile = customCodeXmlManager.GetNodeFileFromPath(file);

            string s = elementFile.Attribute("Code").Value;
            
            // Any exception inside is swallowed and s is returned as it stood at that moment, so a
            // failure part way can hand back partly replaced code; with no Excel application the
            // stored code comes back untouched.
            try
            {
                if (ExcelApplication == null) return s;
                // A registry value that Convert.ToBoolean cannot read throws, lands in the catch
                // and returns the code unchanged.
                bool bRPLC = Convert.ToBoolean(ValneTec.Utils.RegEdit.GetEnable_RPLC());
                bool bCurrentRng = false;
                bool bSetVariable = false;
                // Names are compared without extension and ignoring case; for the six "Current
                // ..." snippets the output is only the generated declarations, and their stored
                // body is dropped further down.
                if (Path.GetFileNameWithoutExtension(file).Equals("Current Rng", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                if (Path.GetFileNameWithoutExtension(file).Equals("Current WB WS Rng", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                if (Path.GetFileNameWithoutExtension(file).Equals("Current WB WS", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                if (Path.GetFileNameWithoutExtension(file).Equals("Current WB", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                if (Path.GetFileNameWithoutExtension(file).Equals("Current WS Rng", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                if (Path.GetFileNameWithoutExtension(file).Equals("Current WS", StringComparison.OrdinalIgnoreCase)) bCurrentRng = true;
                // The "Set to Variable" snippet skips the variable rewrite but still gets the
                // literal name replacements at the end.
                if (Path.GetFileNameWithoutExtension(file).Equals("Set to Variable", StringComparison.OrdinalIgnoreCase)) bSetVariable = true;
                
                // These registry strings become VBA identifiers, used both in the Dim and Set
                // lines and in place of the placeholder calls.
                string wb = RegEdit.GetRPLC_WB();
                string ws = RegEdit.GetRPLC_WS();
                string rng = RegEdit.GetRPLC_RNG();

                string declare = "";
                string sWB = "";
                string sWS = "";
                string sRNG = "";

                // Placeholders are searched ignoring case; for the sheet only the first form
                // found, in the order below, is rewritten, so a snippet mixing two sheet forms
                // keeps the other one for the plain name replacement at the end.
                if ((bRPLC && !bSetVariable))
                {
                    //Workbook
                    if (s.IndexOf("Workbooks(\"wb.xlsm\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {                        
                        sWB = "Workbooks(\"wb.xlsm\")";
                    }

                    //Worksheet
                    if (s.IndexOf("Worksheets(\"ws_nm\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sWS = "Worksheets(\"ws_nm\")";
                    }
                    else if (s.IndexOf("Worksheets(\"ws_name\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sWS = "Worksheets(\"ws_name\")";
                    }
                    else if (s.IndexOf("Sheets(\"ws_nm\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sWS = "Sheets(\"ws_nm\")";
                    }
                    else if (s.IndexOf("Sheets(\"ws_name\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sWS = "Sheets(\"ws_name\")";
                    }

                    //Range
                    if (s.IndexOf("Range(\"rng_nm\")", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sRNG = "Range(\"rng_nm\")";
                    }


                    // Nothing is declared or rewritten unless at least one placeholder was found.
                    if ((sWB != "" || sWS != "") || sRNG != "")
                    {
                        // Names of absent levels are blanked so the Set lines drop the qualifier,
                        // e.g. a snippet holding only Range("rng_nm") yields "Set rng =
                        // Range("rng_nm")" with no "ws." prefix.
                        if (sWB == "") wb = "";
                        if (sWS == "") ws = "";
                        if (sRNG == "") rng = "";

                        // All Dim lines come first, then the Set lines in workbook, sheet, range
                        // order, so each Set can refer to the variable assigned just before it.
                        if (sWB != "")
                        {
                            declare +=

                                String.Format("Dim {0} As Workbook", wb) + System.Environment.NewLine;
                        }
                        if (sWS != "")
                        {
                            declare +=

                                String.Format("Dim {0} As Worksheet", ws) + System.Environment.NewLine;
                        }

                        if (sRNG != "")
                        {
                            declare +=

                                String.Format("Dim {0} As Range", rng) + System.Environment.NewLine;
                        }



                        if (sWB != "")
                        {
                            declare +=
                                
                                String.Format("Set {0} = {1}",       wb, sWB) + System.Environment.NewLine;
                        }

                        // With a workbook placeholder present this gives e.g. "Set ws =
                        // wb.Worksheets("ws_nm")"; the placeholder text is left in and filled with
                        // real names further down.
                        if (sWS != "")
                        {
                            declare +=

                                String.Format("Set {0} = {1}",       ws,
                                                                     String.Format("{0}{1}", wb == "" ? "" : String.Format("{0}.", wb),   sWS)) + System.Environment.NewLine;
                        }

                        if (sRNG != "")
                        {
                            declare +=

                                String.Format("Set {0} = {1}",     rng,
                                                                   String.Format("{0}{1}", ws == "" ? "" : String.Format("{0}.", ws),   sRNG)) + System.Environment.NewLine;
                        }


                        // Placeholders are replaced by the variable names from the registry
                        // settings, so "Workbooks("wb.xlsm").Worksheets("ws_nm")" becomes "wb.ws"
                        // before the collapse below. They are matched in any case, as they were
                        // found above; the rest of the snippet keeps its case.
                        if (sWB != "") s = Microsoft.VisualBasic.Strings.Replace(s, sWB, wb, Compare: Microsoft.VisualBasic.CompareMethod.Text);
                        if (sWS != "") s = Microsoft.VisualBasic.Strings.Replace(s, sWS, ws, Compare: Microsoft.VisualBasic.CompareMethod.Text);
                        if (sRNG != "") s = Microsoft.VisualBasic.Strings.Replace(s, sRNG, rng, Compare: Microsoft.VisualBasic.CompareMethod.Text);

                        // Worked example with names wb, ws, rng: "wb.ws.rng.Select" becomes
                        // "ws.rng.Select" and then "rng.Select", because each variable already
                        // carries its parent; these two Replace calls match case exactly.
                        if ((sWB != "" && sWS != "")) s = s.Replace(String.Format("{0}.{1}", wb, ws), ws);
                        if ((sWS != "" && rng != "")) s = s.Replace(String.Format("{0}.{1}", ws, rng), rng);

                        // For the "Current ..." snippets s becomes only the Dim and Set block.
                        if (bCurrentRng)
                        {
                            s = declare;
                        }
                        else
                        {
                            s = declare + s;
                        }
                    }
                }

                // This runs whether or not the rewrite happened, so it also fills the placeholders
                // still inside the Set lines; a selected range gives its default absolute address
                // such as "$A$1:$B$3", otherwise the active cell's A1 address is used.
                string sAddress = string.Empty;
                if (ExcelApplication.Selection is Excel.Range)
                    sAddress = ExcelApplication.Selection.Address;
                else
                    sAddress = ExcelApplication.ActiveCell.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                //"wb.xlsm" -> put the active workbook name
                s = s.Replace(@"(""wb.xlsm"")", String.Format("(\"{0}\")", ExcelApplication.ActiveWorkbook.Name));

                //"ws_name" -> put the active worksheet name
                s = s.Replace(@"(""ws_name"")", String.Format("(\"{0}\")", ExcelApplication.ActiveSheet.Name));
                // Both sheet placeholder spellings get the active sheet name; unlike the detection
                // above, these replacements match case exactly, so a differently cased placeholder
                // stays as written.
                s = s.Replace(@"(""ws_nm"")", String.Format("(\"{0}\")", ExcelApplication.ActiveSheet.Name));
                                
                //User selected range               
                s = s.Replace(@"(""rng_nm"")", String.Format("(\"{0}\")", sAddress));
                
            }
            catch { }

            return s;
        }
        
        /// <summary>
        /// check whether the line above the selection ends with a line continuation.
        /// </summary> 
        bool IsContinuatedLine(CodePane pane)
        {
            int StartLine, StartColumn, EndLine, EndColumn;

            pane.GetSelection(out StartLine, out StartColumn, out EndLine, out EndColumn);
            if (StartLine == 1) return false;

            CodeModule code = pane.CodeModule;
            string strOneLine = code[StartLine - 1, 1];
            string strTrimedLine = strOneLine.Trim();
            int len = strTrimedLine.Length;

            // A continuation needs at least two characters for " _"; a trimmed line starting with
            // an apostrophe is a comment and never counts, so "x = a + _" gives true and "' note
            // _" gives false.
            if (len > 1)
            {
                string sub = strTrimedLine.Substring(0, 1);
                string sub1 = strTrimedLine.Substring(strTrimedLine.Length - 2);
                if (len > 1 && sub != "'" && sub1 == " _")
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// find out procedure start and end lines
        /// </summary>
        /// <param name="start"> procedure start line </param>
        /// <param name="end"> procedure end line </param>
        /// <returns> true if found or else false </returns>
        public bool IsInSuborFunc(CodePane pane, out int start, out int end)
        {
            // Both outs stay -1 when no boundary is found; they are set even when the method
            // returns false.
            start = -1;
            end = -1;


            //선택요소 가져오기
            int BlockStLine, BlockStColumn, BlockEndLine, BlockEndColumn;

            pane.GetSelection(out BlockStLine, out BlockStColumn, out BlockEndLine, out BlockEndColumn);

            CodeModule cm = pane.CodeModule;
            string lineOne = cm[BlockStLine, 1];
            // If the caret sits past the end of the line's text, the upward scan starts on that
            // line; otherwise it starts one line up.
            int nBlockStChars = BlockStColumn > lineOne.TrimEnd().Length ? 0 : 1;

            // start procedure             
            int selection = -1;
            int selectionEnd = -1;
            // Walking upward, an End line met first means the selection lies between procedures,
            // so the scan stops with start still -1.
            for (int i = BlockStLine - nBlockStChars; i > 0; i--)
            {
                lineOne = cm[i, 1];

                if (IncludeEndSubOrFunc(lineOne) != 0)
                {
                    break;
                }

                int ret = IncludeSubOrFunc(lineOne);
                if (ret != 0)
                {
                    start = i;
                    selection = ret;
                    break;
                }
            }

            if (selection == 0) return false;
            // end of this procedure
            BlockEndLine = BlockEndLine == start ? BlockEndLine + 1 : BlockEndLine;
            // The downward scan stops at the next declaration (no end found) or records the first
            // End line.
            for (int i = BlockEndLine; i <= cm.CountOfLines; i++)
            {
                lineOne = cm[i, 1];

                if (IncludeSubOrFunc(lineOne) != 0)
                    break;


                int type = IncludeEndSubOrFunc(lineOne);
                if (type != 0)
                {
                    end = i;
                    selectionEnd = type;
                    break;
                }
            }

            if (start == -1 || end == -1) return false;
            if (selection == selectionEnd) return true;
            return false;
        }

        /// <summary>
        /// check if sub or function declaration line
        /// </summary>
        /// <param name="strLine"> the string checked </param>
        /// <returns> 1: sub, 2: function, 0: not in one of them </returns>
        int IncludeSubOrFunc(string strLine)
        {
            strLine = strLine.Trim();

            int nStart = strLine.IndexOf(" ");
            if (nStart < 0) nStart = strLine.Length;

            // The first word is compared case-sensitively, so "Static Sub" or "Private Declare
            // Function" both return 0.
            switch (strLine.Substring(0, nStart))
            {
                case "Private":
                case "Public":
                case "Friend":

                    //ADDED FOR STATIC SUPPORT
                    nStart = strLine.IndexOf(" Static ");
                    // For "Public Static Function Foo()", " Static " is at 6 and the space after
                    // it at 13; the next space is at 22, and the word between is "Function", so
                    // the result is 2.
                    if (nStart != -1)
                        nStart = strLine.IndexOf(" ", nStart + 7);
                    else
                        nStart = strLine.IndexOf(" ");

                    // With no further space the keyword runs to the end of the line.
                    int nEnd = strLine.IndexOf(" ", nStart + 1);
                    if (nEnd < 0) nEnd = strLine.Length;

                    switch (strLine.Substring(nStart + 1, nEnd - nStart - 1))
                    {
                        case "Sub":
                            return 1;
                        case "Function":
                            return 2;
                    }
                    break;
                case "Sub":
                    return 1;
                case "Function":
                    return 2;
            }

            return 0;
        }

        /// <summary>
        /// check if 'End Sub' or 'End Function'
        /// </summary>
        /// <param name="strLine"> the string checked </param>
        /// <returns> 1: End Sub, 2: End Function, 0: else</returns>
        int IncludeEndSubOrFunc(string strLine)
        {
            strLine = strLine.Trim();

            // The whole trimmed line must match exactly, so a trailing comment, other casing or
            // "End Property" gives 0.
            if (strLine == "End Sub") return 1;
            else if (strLine == "End Function") return 2;

            return 0;
        }

        /// <summary> Command Bar Contorl Visible  </summary>
        void ShowCommandBarControl(CommandBarControl ctrl, Boolean visible = true)
        {
            if (ctrl == null) return;
            try
            {
                // Enabled and Visible follow the same flag; exceptions from the control are
                // ignored.
                ctrl.Enabled = visible;
                ctrl.Visible = visible;
            }
            catch { }
        }

        /// <summary> Command Bar Contorl Visible  </summary>
        void ShowCommandBarControl(CommandBarControl ctrl, SH_MenuItem item)
        {
            if (ctrl == null) return;
            // The button shows only when the licence tier reaches the item's tier and the user
            // setting is on; failing either hides and disables it.
            var b = (LicenseInfo.CurrentTier >= menuOptions.GetTier(item) && menuOptions.GetVisible(item));
            ShowCommandBarControl(ctrl, b);
        }

        public void SetSelection(CodePane pane, int StartLine, int StartColumn, int EndLine, int EndColumn, bool bFirst = false)
        {
            pane.SetSelection(StartLine, StartColumn, EndLine, EndColumn);
            // With bFirst the code window is made invisible before Show brings the pane up.
            if (bFirst) pane.Window.Visible = false;
            pane.Show();
        }

        /// <summary>
        /// Gives the number of lines from info.StartLine to the end of its procedure; callers use
        /// it as the extent for selecting, deleting, commenting and renaming.
        /// </summary>
        int GetCountOfProcLines(CodePane pane, ProcInfo info)
        {
            int Start = info.StartLine; // 선택코드 시작라인 
            int ln2 = Start; // 선택코드 끝라인 

            int iStart; //프로시져 시작라인 
            int iCount; //프로시져 라인수 

            string proc;
            vbext_ProcKind vk;

            CodeModule cm = pane.CodeModule;
            // The procedure name and kind come from the line at info.StartLine.
            proc = cm.get_ProcOfLine(ln2, out vk); // 선택영역의 첫번째 줄이 속한 프로시져 이름 얻기 

            // A line in the declarations section, or an item named "(declaration)" in any case,
            // measures the declarations section instead.
            if (proc == null || info.Name.ToLower() == "(declaration)") return cm.CountOfDeclarationLines;

            iStart = cm.get_ProcBodyLine(proc, vk);
            // The count starts at the procedure's start line (its comments and blank lines above),
            // so the lines above the body line are taken off.
            iCount = cm.get_ProcCountLines(proc, vk) - (iStart - cm.get_ProcStartLine(proc, vk));

            //원인 : 프로시져에 여러 Execute문을 처리할 때, 
            //       주석 처리 등을 하는 경우, 잘못된 데이타가 리턴됨,                              
            //       ln2(선택코드 끝라인) 이 탐색 프로시져의 끝라인 보다 크면,
            //       라인수가 큰 수가 나옴
            //대책 : 코드창 전체 라인수보다 크면, 전체 라인수로 변경함
            int ln2t = ln2 + iCount + 1;
            int ccol = cm.CountOfLines;

            if (ln2 + iCount - 1 > ccol)
            {
                iCount = ccol - ln2 + 1;
                System.Diagnostics.Debug.Print("\n\n[Warning - Procedure count of line found] count line = " + iCount + "\n\n");
            }

            return iCount;
        }

        public void DeleteProc(CodePane pane, ProcInfo info)
        {
            int lineCount = GetCountOfProcLines(pane, info);
            // Deletion starts at StartLine and the count excludes lines above the body, so
            // comments above the declaration stay in place.
            pane.CodeModule.DeleteLines(info.StartLine, lineCount);
        }
        public void SelectProc(CodePane pane, ProcInfo info)
        {
            int start = info.StartLine;
            int nLineCount = GetCountOfProcLines(pane, info);
            int end = start + nLineCount;
            pane.SetSelection(start, 1, end, 1);
            pane.Window.Visible = false;
            pane.Show();
        }

        public void CommentProc(CodePane pane, ProcInfo info)
        {
            int start = info.StartLine;
            int end = GetCountOfProcLines(pane, info);
            // Every line, blank or already commented, gets one more leading apostrophe, so running
            // this twice doubles them.
            for (int i = start; i < start + end; i++)
            {
                string line = pane.CodeModule[i, 1];
                line = string.Format("'{0}", line);
                pane.CodeModule.ReplaceLine(i, line);
            }
        }

        public void RenameProc(CodePane pane, ProcInfo info, string strOld, string strNew)
        {
            int nLineCount = GetCountOfProcLines(pane, info);
            int start = info.StartLine;
            for (int i = start; i < start + nLineCount; i++)
            {
                string line = pane.CodeModule[i, 1];
                // Word boundaries keep "Total" from touching "Totals"; matching is case-sensitive
                // and also reaches strings and comments, but only within this procedure's lines.
                line = System.Text.RegularExpressions.Regex.Replace(line, @"\b" + System.Text.RegularExpressions.Regex.Escape(strOld) + @"\b", strNew);
                pane.CodeModule.ReplaceLine(i, line);
            }

        }

        public void SetMenuVisible(SH_MenuItem item,  bool visible)
        {
            // The choice is stored before the button update because ShowCommandBarControl reads
            // the stored visibility back; enum values without a case below are only stored.
            menuOptions.SetVisible(item, visible);
            switch (item)
            {
                case SH_MenuItem.Ifs:
                    ShowCommandBarControl(_buttonMenuIfs, item);
                    break;
                case SH_MenuItem.ForsAndLoops:
                    ShowCommandBarControl(_buttonMenuForsLoops, item);
                    break;
                case SH_MenuItem.MessageBoxes:
                    ShowCommandBarControl(_buttonMenuMsgBoxes, item);
                    break;
                case SH_MenuItem.Text:
                    ShowCommandBarControl(_buttonMenuTxt, item);
                    break;
                case SH_MenuItem.DateTime:
                    ShowCommandBarControl(_buttonMenuDate_Time, item);
                    break;
                case SH_MenuItem.Files:
                    ShowCommandBarControl(_buttonMenuFiles, item);
                    break;
                case SH_MenuItem.Fxs:
                    ShowCommandBarControl(_buttonMenuFunctions, item);
                    break;
                case SH_MenuItem.Events:
                    ShowCommandBarControl(_buttonMenuEvents, item);
                    break;
                case SH_MenuItem.Arrays:
                    ShowCommandBarControl(_buttonMenuArrays, item);
                    break;
                case SH_MenuItem.Tables:
                    ShowCommandBarControl(_buttonMenuTables, item);
                    break;
                case SH_MenuItem.ProcedureBuilder:
                    ShowCommandBarControl(_buttonProcedure, item);
                    break;
                case SH_MenuItem.CopyAndPasteBuilder:
                    ShowCommandBarControl(_buttonCopyAndPaste, item);
                    break;
                case SH_MenuItem.LoopsBuilder:
                    ShowCommandBarControl(_buttonLoops, item);
                    break;
                case SH_MenuItem.MessageBoxBuilder:
                    ShowCommandBarControl(_buttonMessageBox, item);
                    break;
                case SH_MenuItem.FormatBuilder:
                    ShowCommandBarControl(_buttonFormat, item);
                    break;
                case SH_MenuItem.ArrayBuilder:
                    ShowCommandBarControl(_buttonArray, item);
                    break;
                case SH_MenuItem.FileBuilder:
                    ShowCommandBarControl(_buttonFileWzd, item);
                    break;
                case SH_MenuItem.ClassBuilder:
                    ShowCommandBarControl(_buttonClassBuilder, item);
                    break;
                case SH_MenuItem.PropertyBuilder:
                    ShowCommandBarControl(_buttonPropertyBuilder, item);
                    break;
                case SH_MenuItem.UserFormBuilder:
                    ShowCommandBarControl(_buttonUserFormBuilder, item);
                    break;
                case SH_MenuItem.Export:
                    ShowCommandBarControl(_buttonMenuExport, item);
                    break;
                case SH_MenuItem.EmailSend:
                    ShowCommandBarControl(_buttonMenuEmailSend, item);
                    break;
                case SH_MenuItem.EmailHandling:
                    ShowCommandBarControl(_buttonMenuEmailHandling, item);
                    break;                
            }
        }
        public bool GetMenuVisible(SH_MenuItem item)
        {
            return menuOptions.GetVisible(item);
        }
        public Tiers GetMenuTier(SH_MenuItem item)
        {
            return menuOptions.GetTier(item);
        }

        #region Office PRO or PREMIUM

        public void RefreshButtons()
        {
            //refrsh
            LicService.Load();
            // The tier is set before the buttons are refreshed because ShowCommandBarControl
            // compares against LicenseInfo.CurrentTier.
            bActivated = LicService.Activated;
            LicenseInfo.CurrentTier = LicService.CurrentTier;
            // On a first call there are no options yet; otherwise the old ones are cleared and
            // replaced.
            if (menuOptions != null)
            {
                menuOptions.Clear();
                menuOptions = null;
            }

            menuOptions = new MenuOptions();
            // Each tier-controlled button is shown as the tier and the user's saved choice allow.
            foreach (SH_MenuItem item in Enum.GetValues(typeof(SH_MenuItem)))
                SetMenuVisible(item, GetMenuVisible(item));
        }
        private void Procedure()
        {
            //코드창 정보
            CodePane pane = GetActiveCodePane();
            // With no active code pane nothing is shown.
            if (pane != null)
            {
                // The dialog is created once and reused; Init runs each time so it works on the
                // pane that is active now.
                if (dlgProcedure == null) dlgProcedure = new FrmProcedure();
                dlgProcedure.Init(pane, setting);
                dlgProcedure.ShowModeless(this);
            }
        }

        public void DlgProcedureDone(CodePane pane)
        {
            // Returns keyboard focus to the code window once the dialog is done.
            pane.Window.SetFocus();
        }        
        #endregion

        /// <summary>
        /// remove specified procedure from edior
        /// </summary>
        /// <param name="pane"> editor target </param>
        /// <param name="strSub"> procedure will be removed </param>
        void RemoveSub(CodePane pane, string strSub)
        {
            int i = 1;
            int nCount = pane.CodeModule.CountOfLines;
            string input;
            Boolean bPrior = false, bFind = false;

            while (i <= nCount)
            {
                // Lines are lowered before the substring test, so strSub must be lowercase to
                // match, and any line containing it, a call included, starts the removal.
                input = pane.CodeModule[i, 1].ToLower();
                if (input.IndexOf(strSub) != -1) bPrior = true;

                if (bPrior)
                {
                    if (input.IndexOf("end sub") != -1) bFind = true;
                    // i is not advanced while deleting because the next line moves up into
                    // position i.
                    pane.CodeModule.DeleteLines(i, 1);
                }
                else
                {
                    i++;
                }

                if (bPrior & bFind) return;
            }
        }                       

    }
}
