/*
 * Handles VBA editor code-pane work: it inserts generated code into the active pane, snapshots
 * every pane's source, keeps a back/forward history of cursor positions, and builds a diagnostic
 * report workbook. WatchingCodePane starts a one-second timer whose ticks run MonitorCodePane,
 * which appends selections to lstCodePane with curPsIndex as the cursor. GotoCodePane reads that
 * same list and cursor and sets the back/forward buttons. ButtonDebug_Click asks for a saved
 * workbook, builds a five-sheet output workbook, finds the matching VBProject by full path, then
 * runs four report passes while UIThreadExecutor.s_bCancelExecuting is held true.
 */
using System;
using System.Collections.Generic;
using ValneTec.Forms;
using ValneTec.Utils;
using VBIDE = PelneLia.Interop.VBAExtensibility;
using Microsoft.Office.Interop.Excel;

namespace ValneTec;
public partial class Connect
{

    // <summary>
    // Method Name : InsertConsoleDetails
    // </summary>
    public void InsertConsoleDetails(string consoleDetails)
    {
        // Pane lines are lowercased before searching, so this marker must stay lowercase for a
        // match to be found.
        string strDeleteStr = "' please write your answer here.";
        var codePaneA = _VBE.ActiveCodePane;

        if (codePaneA != null) {
            for (int i = codePaneA.CodeModule.CountOfLines; i >= 1; i--)
            {
                var lineText = codePaneA.CodeModule[i, 1].ToLower();
                if (lineText.IndexOf(strDeleteStr) != -1) {
                    // Guards against a marker on the last line, which has no following line to
                    // delete.
                    if ((i + 1) <= codePaneA.CodeModule.CountOfLines) {
                        codePaneA.CodeModule.DeleteLines(i + 1, 1);
                    }

                    codePaneA.CodeModule.DeleteLines(i, 1);
                }
            }

            var curLineCode = consoleDetails.ToLower().Trim();

            var nInd = curLineCode.IndexOf("sub");
            string rvStr = "";
            // Only text that starts with "sub" after trimming yields a signature.
            if (nInd == 0) {
                // If there is no ")", nInd1 is -1 and Substring(0, 0) gives "", so RemoveSub is
                // skipped.
                var nInd1 = curLineCode.IndexOf(")");
                // Keeps everything up to and including the first ")", e.g. "sub test() ..." gives "sub
                // test()"; starting at index 0 makes the length nInd1 + 1.
                rvStr = curLineCode.Substring(nInd, nInd1 + 1);
            }

            if (rvStr != "") {
                RemoveSub(codePaneA, rvStr);
            }

            RemoveExcessLineBreaksClick();

            // Inserting at CountOfLines + 1 appends after the last line.
            int lastRow = codePaneA.CodeModule.CountOfLines + 1;
            int tabWidth = RegEdit.GetTabWidth();
            // Inserts the original-case text, not the lowercased copy, with trailing empty lines
            // removed and indented one level using the tab width from RegEdit.
            codePaneA.CodeModule.InsertLines(lastRow, ValneTec.Utils.StringUtils.IndentCode(ValneTec.Utils.StringUtils.RemoveLastEmptyLines(consoleDetails), 1, tabWidth));

            lastRow = codePaneA.CodeModule.CountOfLines;

            for (int i = 1; i <= lastRow; i++)
            {
                var lineCode = codePaneA.CodeModule[i, 1].ToLower();
                int iInd = lineCode.IndexOf(strDeleteStr);

                if (iInd != -1) {
                    codePaneA.SetSelection(i + 1, iInd + 1, i + 1, iInd + 1);
                    break;
                }
            }
        }
    }

    // Remember the source code of each VBE window for comparison of changes.
    public void MemPrevCodes()
    {
        VBIDE.CodePanes wbCodePanes = _VBE.CodePanes;
        // The dictionary is reused and cleared, so it holds only the panes open now, keyed by
        // window caption. An empty module is stored as "".
        if (dicPrevCodes == null) {
            dicPrevCodes = new Dictionary<string, string>();
        }
        else {
            dicPrevCodes.Clear();
        }

        for (int i = 1; i <= wbCodePanes.Count; i++)
        {
            VBIDE.CodePane curCodePane = wbCodePanes.Item(i);
            var strCaption = curCodePane.Window.Caption;
            int FirstLine;
            int CodeLines;
            string strCode = "";

            FirstLine = 1;
            CodeLines = curCodePane.CodeModule.CountOfLines;

            if (CodeLines > 0) {
                strCode = curCodePane.CodeModule[FirstLine, CodeLines];
            }

            dicPrevCodes.Add(strCaption, strCode);
        }
        if (_VBE.ActiveCodePane != null) _VBE.ActiveCodePane.Show();
    }

    // Return to Excel VBA editor window (focus).
    public void ShowCodeView()
    {
        ValneTec.Utils.API.ShowWindow(_VBE.MainWindow.Caption);
    }

    /// <summary>
    /// Counts two selections as the same entry when the pane and start line match. Moving within a
    /// line, or changing only the end, adds no history entry.
    /// </summary>
    private bool IsEqual(PaneSelection ps1, PaneSelection ps2)
    {
        if (ps1.pane != ps2.pane) return false;
        if (ps1.startline != ps2.startline) return false;
        return true;
    }

    /// <summary>
    /// Runs on every timer tick through UIThreadExecutor, and only when bActivated is set and the
    /// tier is at least Trial. Any exception is swallowed so that a failing tick does nothing.
    /// </summary>
    private void MonitorCodePane(object sender, EventArgs e)
    {
        ValneTec.Utils.UIThreadExecutor.Execute(new Action(
            () => {
                try
                {
                    if (_VBE == null) return;
                    if (bActivated && ValneTec.Utils.LicenseInfo.CurrentTier >= Tiers.Trial) {
                        VBIDE.CodePane pane = _VBE.ActiveCodePane;
                        if (pane != null) {
                            PaneSelection ps = new PaneSelection();
                            ps.pane = pane;
                            pane.GetSelection(out ps.startline, out ps.startcolumn, out ps.endline, out ps.endcolumn);
                            if (lstCodePane.Count == 0) {
                                lstCodePane.Add(ps);
                                curPsIndex = 0;
                            }
                            else {
                                PaneSelection last = lstCodePane[curPsIndex];
                                if (!IsEqual(ps, last)) {
                                    _buttonBack.Enabled = true;
                                    _buttonForward.Enabled = false;
                                    // A new position after going back drops the forward entries.
                                    // With 5 entries and curPsIndex 2, RemoveRange(3, 2) leaves 3;
                                    // the Add makes 4, and curPsIndex becomes 3.
                                    lstCodePane.RemoveRange(curPsIndex + 1, lstCodePane.Count - curPsIndex - 1);
                                    lstCodePane.Add(ps);
                                    curPsIndex = lstCodePane.Count - 1;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        ));
    }

    private void WatchingCodePane()
    {
        // The timer is created and wired once, so later calls only restart it and the handler is
        // never attached twice.
        if (timerwc == null) {
            timerwc = new System.Windows.Forms.Timer();
            timerwc.Interval = 1000;
            timerwc.Tick += new System.EventHandler(MonitorCodePane);
        }
        timerwc.Start();
    }

    private void GotoCodePane(int index)
    {
        // Clamps curPsIndex into the list before reading it; a value equal to Count steps back to
        // the last entry. Back is enabled unless at the first entry, and forward unless at the
        // last.
        if (curPsIndex < 0) curPsIndex = 0;
        if (curPsIndex == lstCodePane.Count) curPsIndex--;
        _buttonBack.Enabled = (curPsIndex > 0);
        _buttonForward.Enabled = (curPsIndex < lstCodePane.Count - 1);
        PaneSelection ps = lstCodePane[curPsIndex];
        ps.pane.Show();
        ps.pane.SetSelection(ps.startline, ps.startcolumn, ps.endline, ps.endcolumn);
    }

    private void ButtonDebug_Click()
    {
        List<string> lstWs = new List<string>();
        string strWs;

        foreach (Workbook item in ExcelApplication.Workbooks)
        {
            // Only workbooks with a non-empty Path, that is, ones saved to disk, are offered in
            // the dialog.
            if (item.Path != "") lstWs.Add(item.Name);
        }

        FrmDebug frmDlg = new FrmDebug();
        frmDlg.SetWorkbookNames(lstWs);
        frmDlg.ShowDialog();
        strWs = frmDlg.GetWorkbookName();
        // An empty name from the dialog ends the method before the flag, log or output workbook
        // are touched.
        if (strWs == "") return;

        ValneTec.Utils.UIThreadExecutor.s_bCancelExecuting = true;

        LogFile logfile = new LogFile();
        logfile.Start(strWs);

        Workbook wb = null;
        waitForm.Show();
        foreach (Workbook wit in ExcelApplication.Workbooks)
        {
            if (wit.Name == strWs) {
                wb = wit;
                break;
            }
        }

        if (wb == null) return;

        Workbook wbOut = ExcelApplication.Workbooks.Add();
        // A new workbook may start with fewer sheets, so sheets are added until there are at least
        // five to name.
        while (wbOut.Sheets.Count < 5)
        {
            wbOut.Sheets.Add();
        }
        XlCalculation prevCalculation = wbOut.Application.Calculation;
        // Calculation is set to manual while the report is written, and the previous mode is
        // restored after the AutoFit calls.
        wbOut.Application.Calculation = XlCalculation.xlCalculationManual;
        Worksheet wsExcelNamedRanges = (Worksheet)wbOut.Sheets[1];
        wsExcelNamedRanges.Name = "Excel_Named_Ranges";
        Worksheet wsVBARanges = (Worksheet)wbOut.Sheets[2];
        wsVBARanges.Name = "VBA_Ranges";
        Worksheet wsShapeProcs = (Worksheet)wbOut.Sheets[3];
        wsShapeProcs.Name = "Shape_Procedures";
        Worksheet wsProcedure = (Worksheet)wbOut.Sheets[4];
        wsProcedure.Name = "Procedures List";
        Worksheet wsFormulas = (Worksheet)wbOut.Sheets[5];
        wsFormulas.Name = "Formulas";
        VBIDE.VBProject vbProject = null;
        // The VBProject is matched by comparing its FileName with the workbook's full path.
        // vbProject stays null if none matches, and a project that throws while being read is
        // skipped.
        string wbPath = wb.Path + "\\" + wb.Name;
        foreach (VBIDE.VBProject item in _VBE.VBProjects) {
            try
            {
                if (item.FileName != null)
                {
                    string fileName = item.FileName;
                    if (fileName == wbPath)
                    {
                        vbProject = item;
                        break;
                    }
                }
            }
            catch {}
        }

        RunExcelNamedRanges(wb, wbOut, wsExcelNamedRanges, logfile);
        RunShapeProcedures(wb, wsShapeProcs, logfile);
        RunProceduresListAndVBARanges(wb, vbProject, wsProcedure, wsVBARanges, logfile);
        RunFormulas(wb, wsFormulas, logfile);

        wsExcelNamedRanges.Columns.EntireColumn.AutoFit();
        wsVBARanges.Columns.EntireColumn.AutoFit();
        wsShapeProcs.Columns.EntireColumn.AutoFit();
        wsProcedure.Columns.EntireColumn.AutoFit();
        wsFormulas.Columns.EntireColumn.AutoFit();
        wbOut.Application.Calculation = prevCalculation;

        waitForm.Close();

        ValneTec.Utils.UIThreadExecutor.s_bCancelExecuting = false;

        logfile.Close();
    }

    /// <summary>
    /// Writes headers on row 2 and then one row per worksheet, holding the counts of cells whose
    /// displayed text contains "#".
    /// </summary>
    private void RunFormulas(Workbook wb, Worksheet wsOut, LogFile logfile)
    {
        int curRow = 2;
        wsOut.Cells[curRow, 1].Value = "Worksheet";
        wsOut.Cells[curRow, 2].Value = "Total Errors";
        wsOut.Cells[curRow, 3].Value = "Formula Result Errors";
        wsOut.Cells[curRow, 4].Value = "Formula Input Errors";
        for (int col = 1; col <= 4; col++)
        {
            wsOut.Cells[curRow, col].Font.Bold = true;
        }
        curRow++;
        foreach (Worksheet ws in wb.Worksheets)
        {
            try
            {
                wsOut.Cells[curRow, 1].Value = ws.Name;
                long TotalErros = 0;
                long FormulaResultErros = 0;
                long FormulaInputErros = 0;
                Microsoft.Office.Interop.Excel.Range usedRange = ws.UsedRange;
                // Rows and columns are counted from the used range's own top-left cell.
                for (long rowCount = usedRange.Rows.Count, colCount = usedRange.Columns.Count, row = 1; row <= rowCount; row++)
                {
                    for (long col = 1; col <= colCount; col++)
                    {
                        // Reads Text, the displayed string, rather than the underlying value, so
                        // error displays such as "#REF!" are visible here.
                        dynamic obj = usedRange.Cells[row, col];
                        string value1 = obj.Text;
                        value1 = value1.ToLower();
                        // A cell counts once toward the total if its text holds any "#", and once
                        // toward result errors if it holds "#ref!". For the cells "#REF!", "#N/A"
                        // and "#1", the total is 3, result errors are 1, and input errors are 2.
                        if (value1.IndexOf("#") != -1) TotalErros++;
                        if (value1.IndexOf("#ref!") != -1) FormulaResultErros++;
                    }
                }
                FormulaInputErros = TotalErros - FormulaResultErros;

                wsOut.Cells[curRow, 2].Value = TotalErros;
                wsOut.Cells[curRow, 3].Value = FormulaResultErros;
                wsOut.Cells[curRow, 4].Value = FormulaInputErros;

                curRow++;
            }
            catch (Exception ex)
            {
                // curRow is not advanced on failure, so the next worksheet's row overwrites the
                // name already written here.
                logfile.WriteLine(string.Format("Error - RunFormulas: {0}, Exception: {1}", ws.Name, ex.Message), 2, true);
            }
        }
    }
}
