/*
 * Part of the Connect add-in class that links the running Excel instance with the VBA editor.
 * Helpers read worksheet names, named ranges and selection addresses from Excel, and click
 * handlers open the copy-and-paste, class, property and user-form builder dialogs. Each dialog is
 * kept in a field, created on its first click and re-initialised with Init on every click, so one
 * instance is reused across openings. The copy-and-paste dialog hands its result back through
 * DlgCopyAndPasteDone, and GetActiveClass works out where new property code should go in the
 * active class module.
 */
using ValneTec.Forms;
using ValneTec.Utils;
using ValneTec.Properties;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValneTec
{
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Returns the worksheet names of one workbook, chosen by name rather than by activation.
        /// When the active workbook's name is empty or "ThisWorkbook", the name is taken from the
        /// editor caption. For a caption "A - Book1.xlsm - B", the text after the first " - " is
        /// "Book1.xlsm - B", and the part before the next " - " gives "Book1.xlsm".
        /// </summary>
        public List<string> GetSheetsOnActive()
        {
            List<string> SheetsList = new List<string>();
            Excel.Workbook vWorkbook = ExcelApplication.ActiveWorkbook;
            String sBookName = vWorkbook.Name;
            string sMainTitle = _VBE.MainWindow.Caption;
            if (sBookName == "" || sBookName == "ThisWorkbook")
            {
                VBProject pVBProj = _VBE.ActiveVBProject;
                // The caption comes from the main window of the project's parent, read late-bound
                // through dynamic.
                string sTitle = ((dynamic)pVBProj).Parent.MainWindow.Caption;
                // If the caption has no " - ", i is -1 and Substring(2) just drops the first two
                // characters before the second search.
                int i = sTitle.IndexOf(" - ");
                string s = sTitle.Substring(i + 3);
                i = s.IndexOf(" - ");
                if (i != -1)
                {
                    sBookName = s.Substring(0, i);
                }
            }
            // If no open workbook has the resolved name, vWorkbook stays the active workbook.
            foreach (Excel.Workbook wb in ExcelApplication.Workbooks)
            {
                if (wb.Name == sBookName)
                {
                    vWorkbook = wb;
                    break;
                }
            }
            // Only the Worksheets collection is walked, so chart sheets are not listed.
            foreach (Excel.Worksheet ws in vWorkbook.Worksheets)
            {
                SheetsList.Add(ws.Name);
            }

            return SheetsList;

        }

        /// <summary>
        /// Uses the selection's Address when it is a Range, otherwise the active cell's A1 address,
        /// such as when a shape is selected. With bRemoveDollar, every "$" is stripped, so
        /// "$A$1:$B$3" becomes "A1:B3".
        /// </summary>
        public string GetRangeSelection(bool bRemoveDollar = true)
        {
            string Range = "";
            if (ExcelApplication.Selection is Excel.Range)
                Range = ((dynamic)ExcelApplication.Selection).Address;
            else
                Range = ExcelApplication.ActiveCell.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            if (bRemoveDollar)
                Range = Range.Replace("$", "");
            return Range;
        }
        /// <summary>
        /// Gives null both when the selection is not a Range and when reading Selection throws.
        /// </summary>
        public Excel.Range RangeSelection()
        {
            try
            {
                if (ExcelApplication.Selection is Excel.Range)
                    return (Excel.Range)ExcelApplication.Selection;
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Brings the Excel window forward by its caption and optionally activates sheet shtName.
        /// Then it shows Excel's InputBox prefilled with defaultRange's local address. Type 8 makes
        /// the box return a Range reference, and a cancelled box returns a non-Range value, which
        /// becomes null here.
        /// </summary>
        public Excel.Range SelectRange(Excel.Workbook wb = null, string shtName = "", Excel.Range defaultRange = null)
        {
            if (wb == null)
                wb = ExcelApplication.ActiveWorkbook;

            API.ShowWindow(wb.Application.Caption);

            if (shtName != "")
            {
                // Indexing Worksheets by a name that does not exist throws, and nothing in this
                // method catches it.
                Excel.Worksheet s = (Excel.Worksheet)wb.Worksheets[shtName];
                s.Activate();
            }
            object curRange = Type.Missing;
            if (defaultRange != null)
                curRange = defaultRange.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            object range = ExcelApplication.InputBox(Resources.Please_select_a_Range,
                                                   Resources.Select_Range,
                                                   curRange, Type.Missing, Type.Missing,
                                                   Type.Missing, Type.Missing, 8);
            if (range is Excel.Range)
                return (Excel.Range)range;
            else
                return null;
        }
        /// <summary>
        /// return last used Cell address 
        /// </summary>
        /// <param name="bRemoveDollar"></param>
        /// <returns></returns>
        public string GetLastUsedCell(bool bRemoveDollar = true)
        {
            Excel.Worksheet sheet1= ExcelApplication.ActiveSheet;
            Excel.Range range1 = sheet1.UsedRange;
            // Cells is indexed relative to UsedRange, so a used range of B2:D5 (4 rows, 3 columns)
            // gives Cells[4,3], which is D5.
            Excel.Range xlDown = range1.Cells[range1.Rows.Count, range1.Columns.Count];
            string s = xlDown.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

            if (bRemoveDollar)
                s = s.Replace("$", "");
            return s;
        }
        /// <summary>
        /// A null workbook gives an empty list rather than an exception, and every entry in the
        /// workbook's Names collection is added.
        /// </summary>
        public List<string> GetNamedRanges(Excel.Workbook wb)
        {
            List<string> NamedRange = new List<string>();
            if (wb == null)
                return NamedRange;
            foreach (Excel.Name nr in wb.Names)
            {
                NamedRange.Add(nr.Name);
            }
            return NamedRange;
        }
        /// <summary>
        /// Same resolution as GetSheetsOnActive, but for a given workbook name. An empty name
        /// returns an empty list before anything is added. With bActiveSheet, the literal entry
        /// "ActiveSheet" comes first, ahead of the real sheet names.
        /// </summary>
        public List<string> GetSheets(string wbName, bool bActiveSheet = true)
        {
            List<string> SheetsList = new List<string>();
            if (wbName == "")
                return SheetsList;
            if (bActiveSheet)
            {
                SheetsList.Add("ActiveSheet");
            }
            Excel.Workbook vWorkbook = ExcelApplication.ActiveWorkbook;
            string sMainTitle = _VBE.MainWindow.Caption;
            // "ThisWorkbook" is resolved to a real workbook name from the editor caption, by the
            // same two " - " searches as above.
            if (wbName == "" || wbName == "ThisWorkbook")
            {
                VBProject pVBProj = _VBE.ActiveVBProject;
                string sTitle = ((dynamic)pVBProj).Parent.MainWindow.Caption;
                int i = sTitle.IndexOf(" - ");
                string s = sTitle.Substring(i + 3);
                i = s.IndexOf(" - ");
                if (i != -1)
                {
                    wbName = s.Substring(0, i);
                }
            }
            foreach (Excel.Workbook wb in ExcelApplication.Workbooks)
            {
                if (wb.Name == wbName)
                {
                    vWorkbook = wb;
                    break;
                }
            }

            foreach (Excel.Worksheet ws in vWorkbook.Worksheets)
            {
                SheetsList.Add(ws.Name);
            }

            return SheetsList;

        }

        /// <summary>
        /// Does nothing unless a code pane is active. Init receives that pane, and the dialog is
        /// shown non-modally, owned by the main window.
        /// </summary>
        private void CopyAndPasteClick()
        {
            // The log line records the declaring type and method, read from a new StackFrame.
            LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString()
                                      + "   Method: " + new StackFrame().GetMethod().ToString());
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane != null)
                {
                    if (dlgCopyAndPaste == null)
                        dlgCopyAndPaste = new FrmCopyPasteBuilder();
                    dlgCopyAndPaste.Init(this, pane);
                    RestoreFormLocation(dlgCopyAndPaste);
                    var owner = GetMainWindowHandle();
                    dlgCopyAndPaste.Show(owner);
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Inserts the dialog's generated code into the given pane, but only when the dialog's
        /// bInsert flag is set. Nothing happens if the dialog was never created.
        /// </summary>
        public void DlgCopyAndPasteDone(CodePane pane)
        {
            if (dlgCopyAndPaste == null)
                return;
            if(dlgCopyAndPaste.bInsert)
            {
                string sCode = dlgCopyAndPaste.GeneratedCode;
                InsertLine(pane, sCode);
            }
        }
        /// <summary>
        /// Unlike the copy-and-paste handler, this opens the dialog without needing an active code
        /// pane.
        /// </summary>
        private void ClassBuilderClick()
        {
            LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString()
                                      + "   Method: " + new StackFrame().GetMethod().ToString());
            try
            {
                if (dlgClassBuilder == null)
                    dlgClassBuilder = new FrmClassBuilder();
                dlgClassBuilder.Init(this);
                RestoreFormLocation(dlgClassBuilder);
                var owner = GetMainWindowHandle();
                dlgClassBuilder.Show(owner);
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns false when there is no active pane or the pane's component is not a class
        /// module. If no component name matches the caption, the pane is still treated as a class.
        /// headerLine is the line before which the backing variable is inserted. bAdd stays
        /// true only when no line contains "Property ".
        /// </summary>
        public bool GetActiveClass(out CodePane pane,out int headerLine,out bool bAdd)
        {
            pane = _VBE.ActiveCodePane;
            headerLine = -1;
            bAdd = true;
            if (pane == null)
                return false;

            // A window caption such as "Class1 (Code)" becomes "Class1" so that it can be compared
            // with component names.
            string sNav = pane.Window.Caption.Replace(" (Code)","");
            foreach(VBComponent com in _VBE.ActiveVBProject.VBComponents)
            {
                string s = com.Name;
                if (sNav == s)
                {
                    if (com.Type == vbext_ComponentType.vbext_ct_ClassModule)
                        break;
                    else
                        return false;

                }
            }
            //check the add Header Line after the active position
            int iLineCount = pane.CodeModule.CountOfLines;
            // get_Lines is skipped for an empty module, which then gives an empty array, so
            // headerLine ends as 1.
            string[] lines = StringUtils.GetLines(iLineCount == 0 ? "" : pane.CodeModule.get_Lines(1, pane.CodeModule.CountOfLines));
            headerLine = 0;
            foreach (string l in lines)
            {
                if (l.IndexOf("Property ") != -1)
                {
                    // Trace: for lines "Option Explicit", "", "Public Property Get X()",
                    // headerLine reaches 2 at the property line. The line above it is blank, so
                    // headerLine stays 2 and the insert lands before the blank line. Without a
                    // blank line above, headerLine is raised so the insert lands directly before
                    // the property line.
                    if(headerLine>0 && lines[headerLine-1].Trim()=="")
                    {

                    }
                    else
                    {
                        headerLine++;
                    }
                    bAdd = false;
                    break;
                }
                else
                {
                    // When no property is found, headerLine is set one past the line count after
                    // the loop, which means appending at the end.
                    headerLine++;
                }
            }
            // For a 10-line module without any property, headerLine becomes 11, one past the last
            // line.
            if (bAdd) headerLine = iLineCount + 1;


            return true;        //add a new class there
        }

        /// <summary>
        /// Works like the class builder handler, but the form's saved location is not restored
        /// before it is shown.
        /// </summary>
        private void PropertyBuilderClick()
        {
            LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString()
                                      + "   Method: " + new StackFrame().GetMethod().ToString());
            try
            {

                if (dlgPropertyBuilder == null)
                    dlgPropertyBuilder = new FrmPropertyBuilder();
                dlgPropertyBuilder.Init(this);
                var owner = GetMainWindowHandle();
                dlgPropertyBuilder.Show(owner);
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void UserFormBuilderClick()
        {
            LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString()
                                      + "   Method: " + new StackFrame().GetMethod().ToString());
            try
            {
                // The active project is stored in the shared activeVBProject field before the
                // dialog is built or initialised.
                activeVBProject = _VBE.ActiveVBProject;
                // A WidthGap of -1 causes both gaps to be reset to 0 before the builder is used.
                if (UserFormDefaultOption.WidthGap == -1)
                {
                    UserFormDefaultOption.WidthGap = 0;
                    UserFormDefaultOption.HeightGap = 0;
                }

                Excel.Workbook wb = null;
                // A workbook is looked up only when the host is Excel; otherwise the builder is
                // built with null.
                if (MainAppName == "Excel")
                {
                    wb = GetActiveWorkbook();
                }
                // The workbook goes only to the constructor, so later clicks keep the workbook
                // from the first one while Init still runs each time.
                if (dlgUserFormBuilder == null)
                    dlgUserFormBuilder = new FrmUserFormBuilder(this,wb);

                dlgUserFormBuilder.Init(this);
                dlgUserFormBuilder.ShowForm();
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Adds the name of every component in the active project, so modules, classes and document
        /// modules appear as well as forms.
        /// </summary>
        public List<string> GetListOfFormName()
        {
            List<string> frmNames = new List<string>();

            foreach (VBComponent vb in _VBE.ActiveVBProject.VBComponents)
            {
                frmNames.Add(vb.Name);
            }
            return frmNames;
        }
    }
}
