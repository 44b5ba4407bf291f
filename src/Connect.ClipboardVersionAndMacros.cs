/*
 * Partial Connect class of the add-in, covering its clipboard history, version check, VBA-access
 * probe, XML-driven code-builder menus and VBA macro generation. Menus are built recursively from
 * xmlDocNewCustom, and every leaf item gets CustomCodeBuilderMenuItem_Click, so the XML id
 * attribute becomes the dash-separated command tag that the handler splits and dispatches. The
 * loop and copy-paste dialogs are kept in the dlgLoop and dlgCopyAndPaste fields and reused across
 * clicks. CreateMacroToObject and CreateMacroButton both write a generated Sub into a
 * VBComponent's code pane. They then append the SaveSheet, SaveWorkbookasPDF and Send_Email helper
 * macros from resources when those procedure names are not already in the module.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;

using Microsoft.Office.Interop.Excel;
using IComm = Microsoft.Vbe.Interop.Forms.IComm;

using Microsoft.Office.Core;

using Excel = Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using ValneTec.Utils;

using NotificationWindow;
using System.Linq;
using System.Xml.Linq;
using ValneTec.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValneTec
{
    /// <summary>The object for implementing an Add-in.</summary>
    public partial class Connect : PelneLia.Interop.Extensibility.IDTExtensibility2

    {

        #region Save and Last state(ToolsWindow in VBE)

        /// <summary>
        /// Stores the window caption as the registry key and "1" or "0" as its visibility. A null
        /// window writes nothing, and any exception is only written to the console, so a failed
        /// save never reaches the caller.
        /// </summary>
        void SaveToolWindows(PelneLia.Interop.VBAExtensibility.Window window)
        {
            try
            {
                if (window != null)
                {
                    string strName = window.Caption;
                    string strVisble = window.Visible ? "1" : "0";
                    RegEdit.SetValue(strName, strVisble);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        #endregion

        #region Clipboard Manager

        /// <summary>
        /// Only text content is recorded. History is kept newest-first at index 0, and a duplicate
        /// is checked only against the newest entry. Copying the same text twice in a row is
        /// therefore ignored, but the same text copied again after something else is recorded
        /// again.
        /// </summary>
        private void ClipboardManager_ClipboardChanged(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                String strClipboard = Clipboard.GetText();

                String strLastClipboard = "";
                if (lstClipboardHistory.Count > 0)
                {
                    strLastClipboard = lstClipboardHistory[0];
                }

                if (strClipboard != strLastClipboard)
                {
                    lstClipboardHistory.Insert(0, strClipboard);
                    // Runs after the insert, so the new text is already at index 0 of
                    // lstClipboardHistory when the preview is built.
                    PreviewClipboardText();
                    // Only the combo box text is shortened; the history keeps the full string. A
                    // 100-character copy becomes its first 92 characters plus " ...", 96
                    // characters in all.
                    strClipboard = strClipboard.Replace(Environment.NewLine, "  ");
                    int intLimitLengthText = 92;
                    if (strClipboard.Length > intLimitLengthText) strClipboard = strClipboard.Substring(0, intLimitLengthText) + " ...";
                    if (lstClipboardHistory.Count == 0)
                        _cbxClipboardHistory.AddItem(strClipboard);
                    else
                        _cbxClipboardHistory.AddItem(strClipboard, 1);

                    _cbxClipboardHistory.ListIndex = 0;
                    _cbxClipboardHistory.Text = strClipboard;
                }
            }
        }

        #endregion


        #region Validate Version of Product
        /// <summary>
        /// Shows a popup only when the remote version is newer than the running assembly. The
        /// notifier is fully configured on every call before Popup, so any earlier settings on it
        /// are overwritten.
        /// </summary>
        private void ValidateVersion()
        {
            string strLatestVersion;
            if (IsOldProductVersion(out strLatestVersion))
            {
                notifier.TitleText = "ValneTec";
                notifier.ContentText = "New version " + strLatestVersion + " is available!";                

                notifier.ShowCloseButton = true;
                notifier.ShowOptionsButton = false;
                notifier.ShowGrip = true;
                notifier.Delay = 5000;
                notifier.AnimationInterval = 10;
                notifier.AnimationDuration = 1000;
                notifier.TitlePadding = new Padding(7, 5, 5, 5);
                notifier.ContentPadding = new Padding(20, 5, 5, 5);
                notifier.ImagePadding = new Padding(3, 3, 3, 3);
                notifier.Scroll = true;
                notifier.Image = null;
                notifier.TitleFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                notifier.ContentFont = new System.Drawing.Font("Arial", 13, System.Drawing.FontStyle.Regular);

                notifier.Popup();
            }
        }

        private bool IsOldProductVersion(out string newVersion)
        {
            string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string strLatestVersion = Utils.CsWebRequest.GetProductVersion("vba");
            bool result = StringUtils.IsOldVersion(currentVersion, strLatestVersion);
            if (result)
            {
                // Side effect: when a newer version exists, the About button's picture is swapped
                // so the update is visible without the popup.
                _buttonAbout.Picture = Utils.ConvertImage.Convert2(Properties.Resources.help_2);
            }
            newVersion = strLatestVersion;
            return result;
        }
        #endregion

        #region Check trusted VBAProject
        /// <summary>
        /// Probes access by reading ActiveVBProject.Name through two routes, the late-bound
        /// OfficeApp.VBE and GetVBE(). Any exception, whether access is refused or there is no
        /// active project, leaves that route false. For Outlook either route suffices. For other
        /// hosts only the OfficeApp route decides, and the GetVBE probe still runs but does not
        /// affect the result.
        /// </summary>
        public bool IsTrustAccessToVBAProject()
        {
            dynamic objApp = OfficeApp;
            bool bExcelStatus = false;
            bool bVBEStatus = false;

            if (objApp != null)
            {
                try
                {
                    string tmp = objApp.VBE.ActiveVBProject.Name; // Check trusted status

                    bExcelStatus = true;
                }
                catch { }
            }

            VBE objVbe = GetVBE();
            if (objVbe != null)
            {
                try
                {
                    string tmp = objVbe.ActiveVBProject.Name;
                    bVBEStatus = true;
                }
                catch { }
            }

            if (MainAppType == ApplicationType.Outlook)
                return bExcelStatus || bVBEStatus;
            else
                return bExcelStatus;
        }
        #endregion

        #region Event CommandBar

        /// <summary>
        /// Prefers the attribute named by sPropMenu and falls back to "menu". Nodes passed here
        /// need at least one of the two attributes, because the fallback reads Value without a null
        /// check.
        /// </summary>
        private String GetMenuNameOfXElement(XElement node, string sPropMenu)
        {
            XAttribute xAttribute = node.Attribute(sPropMenu);
            if (xAttribute != null)
            {
                string strMenuName = xAttribute.Value;
                return strMenuName;
            }
            else
            {
                xAttribute = node.Attribute("menu");
                string strMenuName = xAttribute.Value;
                return strMenuName;
            }
        }

        /// <summary>
        /// Recursive menu builder. A null node is the entry call: it finds the element in
        /// xmlDocNewCustom whose id equals the id argument and recurses into its children with the
        /// same component. A "subfolder" is only built under a ContextMenuStrip and a "code" leaf
        /// only under a ToolStripMenuItem. So the shape that works is root, then subfolder, then
        /// code; a nested subfolder or a code directly under the root is dropped silently. Other
        /// element names are ignored.
        /// </summary>
        private void AddNewCustomSubMenuRecure(XElement node, System.ComponentModel.Component component, String id, string sPropMenu)
        {
            // Lowercasing makes the name match case-insensitive, so "SubFolder" or "CODE" are
            // handled too.
            string sLocalName = node == null? "": node.Name.LocalName.ToLower();
            if (sLocalName == "")
            {
                // The id must exist in xmlDocNewCustom; FirstOrDefault returns null otherwise and
                // Elements() cannot be called on it.
                XElement objElement = xmlDocNewCustom.Descendants().FirstOrDefault(e => e.Attribute("id")?.Value == id);

                foreach (XElement objChildXElement in objElement.Elements())
                {
                    AddNewCustomSubMenuRecure(objChildXElement, component, id, sPropMenu);
                }
            }
            else if (sLocalName == "subfolder")
            {
                if (component is ContextMenuStrip)
                {
                    ContextMenuStrip contextMenuStrip = (ContextMenuStrip)component;
                    string strMenuName = GetMenuNameOfXElement(node, sPropMenu);
                    XAttribute xStrIdCode = node.Attribute("id");
                    ToolStripMenuItem cmbCopyPaste = new ToolStripMenuItem(strMenuName);
                    cmbCopyPaste.Visible = true;
                    // The subfolder's Tag is set from its id but is never dispatched, because only
                    // code items get the Click handler.
                    cmbCopyPaste.Tag = xStrIdCode.Value;
                    XAttribute xStrFaceId = node.Attribute("faceid");
                    if (xStrFaceId != null)
                    {
                        string strFaceId = xStrFaceId.Value;
                        cmbCopyPaste.Image = ResourceImage.GetImageByFaceID(strFaceId);
                    }
                   
                    // Children are attached to the new item before it is added to the strip; they
                    // hang off cmbCopyPaste, so the order they appear in follows the XML.
                    foreach (XElement objChildXElement in node.Elements())
                    {
                        AddNewCustomSubMenuRecure(objChildXElement, cmbCopyPaste, id, sPropMenu);
                    }


                    contextMenuStrip.Items.Add(cmbCopyPaste);
                }
            }
            else if (sLocalName == "code")
            {

                if (component is ToolStripMenuItem)
                {
                    ToolStripMenuItem contextMenuStrip = (ToolStripMenuItem)component;
                    string strMenuName = GetMenuNameOfXElement(node, sPropMenu);
                    XAttribute xStrIdCode = node.Attribute("id");
                    // A code node without an id is skipped entirely, so it gets neither an item
                    // nor a separator.
                    if (xStrIdCode != null)
                    {
                        XAttribute xStrFaceId = node.Attribute("faceid");
                        XAttribute xIsBeginGroup = node.Attribute("begingroup");
                        if (xIsBeginGroup != null)
                        {
                            bool isBeginGroup;
                            // Parsed with bool.TryParse, so "true" in any letter case adds a
                            // separator before the item. "false" or unparsable text adds nothing.
                            if (bool.TryParse(xIsBeginGroup.Value, out isBeginGroup))
                            {
                                if (isBeginGroup)
                                {
                                    contextMenuStrip.DropDownItems.Add(new ToolStripSeparator());
                                }
                            }
                        }

                        ToolStripMenuItem newMenuItem = new ToolStripMenuItem(strMenuName);
                        newMenuItem.Tag = xStrIdCode.Value;
                        if (xStrFaceId != null)
                        {
                            string strFaceId = xStrFaceId.Value;
                            newMenuItem.Image = ResourceImage.GetImageByFaceID(strFaceId);
                        }
                        // Every code item shares one handler, which reads Tag, so the XML id is
                        // the command string itself, for example "lp-cells-print-empty".
                        newMenuItem.Click += CustomCodeBuilderMenuItem_Click;
                        contextMenuStrip.DropDownItems.Add(newMenuItem);
                    }
                }
            }
        }

        #region Copy and Paste

        /// <summary>
        /// Builds code for the clicked custom code builder menu item
        /// </summary>
        private void CustomCodeBuilderMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing until bDlgLoopLoaded has been set.
            if (!bDlgLoopLoaded) return;

            // Screen updating is switched off while the command runs and set to true after the
            // try/catch, including after a caught exception.
            bool bScreenUpdating = ExcelApplication.ScreenUpdating;
            ExcelApplication.ScreenUpdating = false;


            try
            {
                // Every command needs an active code pane; without one the click does nothing.
                CodePane codePane = GetActiveCodePane();


                if (codePane != null)
                {
                    ToolStripMenuItem myButton = (ToolStripMenuItem)sender;
                    // The tag is lowercased and split on '-'. The first part picks the command
                    // family: "lp" loop builder, "cp" copy-paste builder, "fp" file command, "sb"
                    // sheet select box. Any other prefix is ignored.
                    string sTagLower = myButton.Tag.ToString().ToLower();
                    string[] arrTag = sTagLower.Split('-');
                    if (arrTag[0] == "lp")
                    {
                        #region AutoLoops

                        int StartTime = Environment.TickCount;

                        
                        int elapsedTime;

                        // The two fixed entries come first, then each sheet name in workbook
                        // order. Sheets is 1-based, hence intWorkSheet + 1.
                        List<string> lstWorkSheetNames = new List<string>();
                        lstWorkSheetNames.Add("ActiveSheet");
                        lstWorkSheetNames.Add("All Sheets In Workbook");
                        for (int intWorkSheet = 0; intWorkSheet < ExcelApplication.ActiveWorkbook.Sheets.Count; intWorkSheet++)
                        {
                            Worksheet worksheet = ExcelApplication.ActiveWorkbook.Sheets[intWorkSheet + 1];
                            lstWorkSheetNames.Add(worksheet.Name);
                        }

                        elapsedTime = Environment.TickCount - StartTime;

                        // Created once and reused, so the dialog keeps its state between clicks.
                        if (dlgLoop == null)
                        {
                            dlgLoop = new FrmLoops(false);
                        }


                        dlgLoop.Sheets = lstWorkSheetNames;

                        int intLoop = 0;
                        int intAction = 0;
                        // -1 means no criteria, which later disables the criteria control.
                        int intCriteria = -1;


                        // A bare "lp" tag with no second part defaults to the Cells loop.
                        Enum_Loops eLoop = Enum_Loops.Cells;

                        //Should it is lp-cells or lp-cells-print-empty
                        // lp-rows
                        // lp-columns
                        // lp-sheets
                        // lp-workbooks
                        // lp-shapes

                        // lp-cells-print-empty << At here
                        if (arrTag.Count() > 1)
                            eLoop = arrTag[1].GetEnumLoopFromString();
                        // Worked example: "lp-cells-print-empty" splits into
                        // ["lp","cells","print","empty"]. The loop comes from "cells", the action
                        // from "print" and the criteria from "empty". Parts after index 3 are
                        // never read, so in "lp-rows-print-row-number" only "print" and "row" are
                        // parsed.
                        intLoop = (int)eLoop;

                        // Each loop kind uses its own extension methods to parse the action and
                        // criteria; Rows and Columns share one criteria parser. An empty fourth
                        // part leaves the criteria at -1.
                        if (eLoop == Enum_Loops.Cells)
                        {
                            // lp-rows-print-row-number
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionCellFromString();

                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaCellFromString();
                            }
                        }
                        else if (eLoop == Enum_Loops.Rows)
                        {
                            // lp-rows-print-row-number
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionRowFromString();

                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaRowAndColumnFromString();
                            }
                        }
                        else if (eLoop == Enum_Loops.Columns)
                        {
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionColumnFromString();
                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaRowAndColumnFromString();
                            }
                        }
                        else if (eLoop == Enum_Loops.Sheets)
                        {
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionSheetFromString();
                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaSheetFromString();
                            }
                        }
                        else if (eLoop == Enum_Loops.Workbooks)
                        {
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionWorkbookFromString();
                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaWorkbookFromString();
                            }
                        }
                        else if (eLoop == Enum_Loops.Shapes)
                        {
                            if (arrTag.Count() > 2)
                                intAction = (int)arrTag[2].GetEnumActionShapeFromString();
                            if (arrTag.Count() > 3)
                            {
                                if (arrTag[3] != "")
                                    intCriteria = (int)arrTag[3].GetEnumCriteriaShapeFromString();
                            }
                        }

                        // The raw fourth part is also tested for two special words that override
                        // the parsed criteria: "selectonce" and "defined".
                        string strCriteriaTag = arrTag.Count() > 3 ? arrTag[3] : "";
                        string strCriteriaValue = "";
                        // "selectonce" opens a modal sheet picker before the loop dialog. If it is
                        // cancelled, the criteria value stays empty.
                        if (strCriteriaTag == "selectonce")
                        {
                            FrmSelectSheets dlgSelectSheet = new FrmSelectSheets(this);
                            if (dlgSelectSheet.ShowDialog() == DialogResult.OK)
                            {
                                strCriteriaValue = dlgSelectSheet.GetSelection();
                            }
                        }

                        // LP-CELLS
                        // LP-CELLS-PRINT-CELL-ADDRESS
                        // LP-CELLS-PRINT-EMPTY
                        // LP-CELLS-IF-NUMERIC-THEN-SELECT

                        dlgLoop.EnableEventHandler(true);
                        // The loop, action and criteria indexes are assigned after ShowModeless,
                        // on the dialog that is already shown.
                        dlgLoop.ShowModeless(this, codePane, true);

                        dlgLoop.IndexOfLoop = intLoop;
                        dlgLoop.IndexOfAction = intAction;

                        // "defined" forces criteria 0 and disables it. "selectonce" uses criteria
                        // 0 with the picked sheets and enables it. Otherwise the parsed index is
                        // used, and criteria are enabled only when it is not -1.
                        if (strCriteriaTag == "defined")
                        {
                            dlgLoop.IndexOfCriteria = 0;
                            dlgLoop.EnableCriteria = false;
                        }
                        else if (strCriteriaTag == "selectonce")
                        {
                            dlgLoop.IndexOfCriteria = 0;
                            dlgLoop.ValueOfCriteria = strCriteriaValue;
                            dlgLoop.EnableCriteria = true;
                        }
                        else
                        {
                            dlgLoop.IndexOfCriteria = intCriteria;
                            dlgLoop.EnableCriteria = (intCriteria == -1) ? false : true;
                        }

                        #endregion

                    }
                    else if (arrTag[0] == "cp") // ctBuilderCopyPaste
                    {


                        if (codePane != null)
                        {
                            #region Copy and Paste 

                            // Created once, but Init runs on every click with the current code
                            // pane. The saved position is restored and the dialog is shown owned
                            // by the host's main window.
                            if (dlgCopyAndPaste == null) dlgCopyAndPaste = new FrmCopyPasteBuilder();

                            dlgCopyAndPaste.Init(this, codePane);

                            RestoreFormLocation(dlgCopyAndPaste);
                            IWin32Window windows = GetMainWindowHandle();
                            dlgCopyAndPaste.Show(windows);
                            #endregion

                        }

                    }
                    else if (arrTag[0] == "fp")
                    {

                        // fp-workbook-open
                        if (arrTag[1] == "workbook" && arrTag[2] == "open")
                        {
                            this.FilesClick();
                        }



                    }
                    else if (arrTag[0] == "sb")
                    {
                        //sheetSelectBoxToolStripMenuItem
                        int intAction = 0;

                        // Only the third part is parsed as the action; the second part is not
                        // read. With fewer than three parts the action stays 0.
                        if (arrTag.Count() > 2)
                            intAction = (int)arrTag[2].GetEnumActionSheetSBFromString();

                        this.SheetSelectBox(intAction);
                    }

                }


            }
            catch (Exception ex)
            {
                // Any failure is logged with its message and full exception text, then shown in an
                // information box instead of propagating into the host.
                LogFile.WriteLineEx(
                    "Message: " + ex.Message + Environment.NewLine +
                    "Exception: " + ex.ToString());

                System.Windows.Forms.MessageBox.Show(ex.Message, Properties.Resources.Information0,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            ExcelApplication.ScreenUpdating = true;

        }

        #endregion

        /// <summary>
        /// Create Macro for the selected range
        /// </summary>
        /// <param name="strCode">The Macro Code</param>
        /// <param name="strObjectName">Name of the worksheet or workbook that receives the event</param>
        /// <param name="strEvent">Change of Worksheet Event</param>
        /// <param name="strRange">Target range of Change of Worksheet Event. Example: (A3:D8)</param>
        /// <param name="evType">Enum_Object_Event</param>
        /// <param name="bIsNeededRange"></param>
        public void CreateMacroToObject(string strCode, string strObjectName, string strEvent, string strRange, Enum_Object_Event evType, bool bIsNeededRange, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail)
        {
            // Starts from the active VB project; workbook events switch to the named workbook's
            // own project.
            VBProject proj = _VBE.ActiveVBProject;
            VBComponent comp = null;

            // Relies on the order of Enum_Object_Event. Values from ClassModuleObject up count as
            // workbook events and values up to TargetWorksheet count as worksheet events. Anything
            // between is neither: it gets no range wrapper and still uses the "Worksheet_" prefix.
            bool bIsWorkbook = (evType >= Enum_Object_Event.ClassModuleObject);
            bool bIsWorksheet = (evType <= Enum_Object_Event.TargetWorksheet);
            if (bIsWorkbook) // WorkbookEvent
            {
                // The workbook is looked up by its name, and its component is found through
                // CodeName, the module behind the workbook object. In the other branch
                // strObjectName must already be a component name in the active project.
                Workbook objWorkbook = ExcelApplication.Workbooks[strObjectName];
                proj = (VBProject)objWorkbook.VBProject;
                string strComponentName = objWorkbook.CodeName;

                foreach (VBComponent component in proj.VBComponents)
                {
                    if (component.Name == strComponentName)
                    {
                        comp = component;
                        break;
                    }
                }

            }
            else
            {
                foreach (VBComponent component in proj.VBComponents)
                {
                    if (component.Name == strObjectName)
                    {
                        comp = component;
                        break;
                    }
                }
            }

            // No matching component means nothing is inserted.
            if (comp == null)
                return;

            // Only worksheet events with a range get wrapped. With "A3:D8" the body runs only when
            // Target intersects A3:D8.
            if (bIsWorksheet && strRange != "")
            {
                strCode = "    If Not Intersect(Target, Range(\"" + strRange + "\")) Is Nothing Then" + Environment.NewLine + strCode; //"A3:D8"
                strCode = strCode + Environment.NewLine + "    End If";
            }

            // strEvent must contain "(": the text before it is the event name and the inside is a
            // comma-separated list of "Type name" pairs. For example, "SelectionChange(Range
            // Target)" yields "Private Sub Worksheet_SelectionChange(ByVal Target As Range)".
            int indexOfLeftParenthesis = strEvent.IndexOf("(");
            string strParam = strEvent.Substring(indexOfLeftParenthesis);
            string strParamForSub = "";
            strEvent = strEvent.Substring(0, indexOfLeftParenthesis);
            strParam = strParam.Replace("(", "");
            strParam = strParam.Replace(")", "");
            strParam = strParam.Replace("\r", "");
            strParam = strParam.Replace("\n", "");
            strParam = strParam.Trim();
            if (strParam != "")
            {
                string[] arrStrParam = strParam.Split(',');
                for (int intParam = 0; intParam < arrStrParam.Length; intParam++)
                {
                    string strPart = arrStrParam[intParam];
                    strPart = strPart.Trim();
                    bool bIsByVal = true;
                    // Each parameter needs at least four characters because Substring(0, 4) is
                    // taken. A "ref " prefix drops ByVal, so VBA's default ByRef applies: "ref
                    // bool Cancel" becomes "Cancel As bool", with the type copied as written.
                    if (strPart.Substring(0, 4) == "ref ") //Is not ByRef in VBA/VBScript
                    {
                        bIsByVal = false;
                        strPart = strPart.Substring(4);
                    }
                    string[] arrParts = strPart.Split(' ');
                    if (strParamForSub != "")
                        strParamForSub += ", ";
                    strParamForSub += (bIsByVal ? "ByVal " : "") + arrParts[1] + " As " + arrParts[0];
                }

            }

            strCode = "Private Sub " + (bIsWorkbook ? "Workbook_" : "Worksheet_") + strEvent + "(" + strParamForSub + ")" + Environment.NewLine + strCode + Environment.NewLine + "End Sub" + Environment.NewLine;


            #region Optional         

            // The whole Sub goes in through InsertLine on the component's code pane.
            CodePane codepane = comp.CodeModule.CodePane;
            InsertLine(codepane, strCode);

            #endregion

            // The procedure list is read after the main Sub is inserted. Each helper is appended
            // at the end of the module only if its exact name, compared case-sensitively, is not
            // already present, so repeated calls do not duplicate it.
            List<string> procedures = GetListOfProcedure(codepane);
            if (NeedMacroSaveSheet)
            {
                if (!procedures.Contains("SaveSheet"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SaveSheet);
                }
            }
            if (NeedMacroSaveWorkbook)
            {
                if (!procedures.Contains("SaveWorkbookasPDF"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SaveWorkbook);
                }
            }
            if (NeedMacroSendEmail)
            {
                if (!procedures.Contains("Send_Email"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SendEmail);
                }

            }


        }
        #endregion


        #region CreateMacroButton

        /// <summary>
        /// Puts the macro in the code module of the active sheet and links it to a button. An empty
        /// button text reuses the selected shape instead of creating a new button.
        /// </summary>
        public void CreateMacroButton(string strCode, string strMacroName, string strButtonText, bool NeedMacroSaveSheet, bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail)
        {
            Workbook objWorkbook = ExcelApplication.ActiveWorkbook;
            Worksheet objWorksheet = ExcelApplication.ActiveSheet;
            VBProject proj = _VBE.ActiveVBProject;
            if (proj == null)
                return;
            VBComponent comp = null;
            // Matches the CodeModule name against the active sheet's CodeName within the active VB
            // project.
            foreach (VBComponent component in proj.VBComponents)
            {
                if (component.CodeModule.Name == objWorksheet.CodeName)
                {
                    comp = component;
                    break;
                }
            }

            if (comp == null)
                return;

            Microsoft.Office.Interop.Excel.Shape newButton = null;

            if (strButtonText == "")
            {
                newButton = GetShapeSelected();
                if (newButton != null)
                    newButton.Placement = XlPlacement.xlFreeFloating;
            }
            else
            {
                // A new form button is placed at 100,100 and sized 120 by 40 points. Free-floating
                // placement keeps it from moving or resizing with the cells.
                newButton = objWorksheet.Shapes.AddFormControl(
                 XlFormControl.xlButtonControl,
                 100, 100,
                 60 * 2, 20 * 2);
                newButton.TextFrame.Characters().Text = strButtonText;
                newButton.Placement = XlPlacement.xlFreeFloating;
            }

            // With empty text and no shape selected, the method returns before any code is
            // written.
            if (newButton == null) return;

            strCode = "Sub " + strMacroName + "()" + Environment.NewLine + strCode + Environment.NewLine + "End Sub" + Environment.NewLine;


            // Example: workbook "My Book.xlsm", component "Sheet1" and macro "RunMe" give "'My
            // Book.xlsm'!Sheet1.RunMe". The quotes allow spaces in the workbook name.
            newButton.OnAction = "'" + objWorkbook.Name + "'!" + comp.Name + "." + strMacroName;


            CodePane codepane = comp.CodeModule.CodePane;
            InsertLine(codepane, strCode);
            // The same helper-macro rules as CreateMacroToObject apply, checked after the new Sub
            // is inserted.
            List<string> procedures = GetListOfProcedure(codepane);

            if (NeedMacroSaveSheet)
            {
                if (!procedures.Contains("SaveSheet"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SaveSheet);
                }
            }
            if (NeedMacroSaveWorkbook)
            {
                if (!procedures.Contains("SaveWorkbookasPDF"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SaveWorkbook);
                }
            }
            if (NeedMacroSendEmail)
            {
                if (!procedures.Contains("Send_Email"))
                {
                    codepane.CodeModule.InsertLines(codepane.CodeModule.CountOfLines + 1, ValneTec.Properties.Resources.Macro_SendEmail);
                }

            }

        }

        /// <summary>
        /// Returns null for a Range selection or on any exception. Otherwise it reads the
        /// selection's Name through late-bound reflection, which works for shapes, chart objects
        /// and OLE objects alike. It then returns the first shape on the active sheet with that
        /// name, or null if none matches.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Shape GetShapeSelected()
        {
            Microsoft.Office.Interop.Excel.Shape shape = null;
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet currentWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)ExcelApplication.ActiveSheet;
                dynamic selectedObj = ExcelApplication.Selection;
                if (selectedObj is Microsoft.Office.Interop.Excel.Range)
                    return null;
                else // Shape or ChartObjects or OLEObject or
                {
                    Type t = selectedObj.GetType();
                    object x = t.InvokeMember("Name", BindingFlags.GetProperty, null, selectedObj, null);
                    string selectedObjName = x.ToString();
                    foreach (Microsoft.Office.Interop.Excel.Shape s in currentWorksheet.Shapes)
                    {
                        if (s.Name == selectedObjName)
                        {
                            shape = s;

                            break;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }


            return shape;
        }

        /// <summary>
        /// True exactly when GetShapeSelected finds a shape on the active sheet matching the
        /// selection.
        /// </summary>
        public bool IsSelectionShape()
        {
            if (GetShapeSelected() == null)
                return false;

            return true;
        }
        #endregion
    }
}
