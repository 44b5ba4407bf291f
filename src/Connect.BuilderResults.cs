/*
 * Generates VBA source and writes it into code modules of the VBA editor, either by rebuilding a
 * UserForm's code from control property lists or by inserting code produced by builder dialogs.
 * InsertInitialCode writes its lines in sequence through a running line counter, and the two
 * Insert helpers take that counter and return the next free line. Most builders follow the same
 * pair: a Click method lazily creates a dialog held in a field, reuses it, and opens it modeless
 * against the active code pane. Its matching Done method later checks bInsert and hands
 * GeneratedCode to InsertLine. Custom-code menus are rebuilt from the shared XML through a
 * one-second timer rather than inside the caller.
 */
using ValneTec.Forms;
using ValneTec.Utils;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace ValneTec
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Replaces the whole code of a UserForm pane with generated event handlers.
        /// lstPropertiesOfOkCancel must hold the OK control at index 0 and the Cancel control at
        /// index 1. Every write goes through the running index, so the sections appear in this
        /// order: Initialize, OK click, Cancel click, button click stubs, per-button MouseMove,
        /// then the form's MouseMove.
        /// </summary>
        private void InsertInitialCode(CodePane pane, List<PropertiesOfControl> lstPropertiesOfControl, List<PropertiesOfControl> lstPropertiesOfOkCancel, UserFormDisplayOptions displayOptions)
        {
            // CodeModule lines are numbered from 1.
            int index = 1;

            int count = pane.CodeModule.CountOfLines;                                                  // 当代码页中的总行数大于0时，执行下列程序
            if (count > 0)
            {
                // Clears every existing line, starting at the first, so the form ends up with only
                // the generated code.
                pane.CodeModule.DeleteLines(index++, count);                                            // 自第一行开始，删除所有的程序代码
            }

            pane.CodeModule.InsertLines(index++, "Option Explicit");                                    // 在代码页中，添加下列程序代码
            pane.CodeModule.InsertLines(index++, "");
            pane.CodeModule.InsertLines(index++, "Private Sub UserForm_Initialize()");
            pane.CodeModule.InsertLines(index++, "' " + Properties.Resources.This_code_runs_when_form_is_in);
            pane.CodeModule.InsertLines(index++, "");

            // Position code is written only when automatic placement is off.
            if (!displayOptions.bAutoLocation)
            {
                pane.CodeModule.InsertLines(index++, "    ' " + Properties.Resources.Set_Form_Position);
                pane.CodeModule.InsertLines(index++, StringUtils.Space(4) + "Me.StartUpPosition = 0"); // 0 - Manual Position

                if (displayOptions.bCenterOnScreen)
                {
                    // Centres the form on the Excel window. For example, Application.Left 100,
                    // Application.Width 800 and a form 300 wide give Left = 100 + (800 - 300) *
                    // 0.5 = 350.
                    pane.CodeModule.InsertLines(index++, StringUtils.Space(4) + "Me.Left = Application.Left + (Application.Width - Me.Width) * 0.5");
                    pane.CodeModule.InsertLines(index++, StringUtils.Space(4) + "Me.Top = Application.Top + (Application.Height - Me.Height) * 0.5");
                }
                else
                {
                    pane.CodeModule.InsertLines(index++, StringUtils.Space(4) + string.Format("Me.Left = {0}", displayOptions.Left));
                    pane.CodeModule.InsertLines(index++, StringUtils.Space(4) + string.Format("Me.Top = {0}", displayOptions.Top));
                }
                pane.CodeModule.InsertLines(index++, "");
            }

            pane.CodeModule.InsertLines(index++, "    ' " + Properties.Resources.Set_Initial_Values + "");

            // Only controls whose trimmed initial value is not blank produce any Initialize code.
            foreach (PropertiesOfControl po in lstPropertiesOfControl)
            {
                string initialvalue = po.initialvalue.Trim();
                if (initialvalue != "")
                {
                    // A value that looks like an Excel range reference is linked to the sheet;
                    // anything else is written as a literal.
                    bool bIsExcelRangeString = StringUtils.IsExcelRangeString(initialvalue);
                    string fmt;
                    // Type matching here ignores case. The output loops further down compare types
                    // with exact case.
                    if (po.type.ToLower() == VBACtrlNames.TextBox.ToLower())
                    {
                        if (bIsExcelRangeString)
                        {
                            // Produces a line such as "TextBox1.Value = <range code>.Value", so
                            // the text box reads the cell when the form opens.
                            string arg = StringUtils.GetRangeCodeFromRangeString(initialvalue, true);
                            fmt = StringUtils.Space(4) + "{0}.{1} = {2}.Value";
                            pane.CodeModule.InsertLines(index++, string.Format(fmt, po.name, "Value", arg));
                        }
                        else
                        {
                            // The initial text is placed between double quotes exactly as entered.
                            string s = "\"";
                            fmt = StringUtils.Space(4) + "{0}.{1} = " + s + "{2}" + s;
                            pane.CodeModule.InsertLines(index++, string.Format(fmt, po.name, "Value", initialvalue));
                        }
                    }
                    else if (po.type.ToLower() == VBACtrlNames.ComboBox.ToLower() || po.type.ToLower() == VBACtrlNames.ListBox.ToLower())
                    {
                        if (bIsExcelRangeString)
                        {
                        }
                        else
                        {
                            // Each item from the initial value list becomes one AddItem call.
                            // Numeric items stay unquoted and others are quoted, so "1" and "Red"
                            // give "ComboBox1.AddItem 1" and "ComboBox1.AddItem "Red"".
                            string[] arrInit = StringUtils.GetValueListFromInitValue(initialvalue);
                            foreach (string s in arrInit)
                            {
                                if (StringUtils.IsNumeric(s))
                                    fmt = StringUtils.Space(4) + "{0}.{1} {2}";
                                else
                                    fmt = StringUtils.Space(4) + "{0}.{1} \"{2}\"";
                                pane.CodeModule.InsertLines(index++, string.Format(fmt, po.name, "AddItem", s));
                            }
                        }

                        // ListIndex is written only when it is above 0. An index of 0 or less
                        // produces no line. This step is also reached only for controls with a
                        // non-blank initial value.
                        if (po.listindex > 0)
                        {
                            fmt = StringUtils.Space(4) + "{0}.ListIndex = {1}";
                            pane.CodeModule.InsertLines(index++, string.Format(fmt, po.name, po.listindex));
                        }
                    }
                    
                }
            }

            pane.CodeModule.InsertLines(index++, "End Sub");




            // OK and Cancel are picked by position, not by name or type.
            PropertiesOfControl po_ok = lstPropertiesOfOkCancel[0];
            PropertiesOfControl po_cancel = lstPropertiesOfOkCancel[1];
            pane.CodeModule.InsertLines(index++, "");
            pane.CodeModule.InsertLines(index++, string.Format("Private Sub {0}_Click()", po_ok.name));

            // Collects one Dim statement for outputs that go to variables (outputtype 0). CheckBox
            // outputs are declared As Boolean and all others As String. For example, a TextBox
            // output "name" and a CheckBox output "flag" give "    Dim name As String, flag As
            // Boolean".
            string DimLine = "";
            List<string> outputname = new List<string>();
            foreach (PropertiesOfControl po in lstPropertiesOfControl)
            {
                if (po.outputvalue != "")
                {
                    if (po.type == VBACtrlNames.TextBox || po.type == VBACtrlNames.ComboBox || po.type == VBACtrlNames.ListBox || po.type == VBACtrlNames.CheckBox)
                    {
                        if (po.outputvalue != "")
                        {
                            if (po.outputtype == 0)
                            {
                                // A variable name is declared only once, and its first control
                                // decides the declared type.
                                if (outputname.Contains(po.outputvalue))
                                    continue;

                                outputname.Add(po.outputvalue);
                                string s = po.type == VBACtrlNames.CheckBox ? string.Format("{0} As Boolean", po.outputvalue) : string.Format("{0} As String", po.outputvalue);
                                if (DimLine == "")
                                {
                                    DimLine = string.Format("    Dim {0}", s);
                                }
                                else
                                {
                                    DimLine += string.Format(", {0}", s);
                                }
                            }
                        }
                    }
                }
            }

            // When no control writes to a variable, no Dim line is emitted.
            if (DimLine != "")
                pane.CodeModule.InsertLines(index++, DimLine);


            pane.CodeModule.InsertLines(index++, "    ' " + Properties.Resources.Set_Values);

            // Second pass over the controls, writing one assignment per output. outputtype 0
            // assigns the control's Value to the variable, and outputtype 1 assigns it to the
            // worksheet range built by GetRangeString. Any other outputtype, or any other control
            // type, produces no line.
            foreach (PropertiesOfControl po in lstPropertiesOfControl)
            {
                if (po.outputvalue != "")
                {
                    if (po.type == VBACtrlNames.TextBox || po.type == VBACtrlNames.CheckBox)
                    {
                        if (po.outputtype == 0)
                        {
                            pane.CodeModule.InsertLines(index++, string.Format("    {0} = {1}.Value", po.outputvalue, po.name));
                        }
                        else if (po.outputtype == 1)
                        {
                            // When GetRangeString throws, a message names the bad output and
                            // generation goes on without that assignment.
                            try
                            {
                                string add = StringUtils.GetRangeString(po.outputvalue);
                                pane.CodeModule.InsertLines(index++, string.Format("    {0} = {1}.Value", add, po.name));
                            }
                            catch
                            {
                                MessageBox.Show("Error on output Range: " + po.outputvalue);
                            }
                        }
                    }
                    else if (po.type == VBACtrlNames.ComboBox || po.type == VBACtrlNames.ListBox)
                    {
                        if (po.outputtype == 0)
                        {
                            pane.CodeModule.InsertLines(index++, string.Format("    {0} = {1}.Value", po.outputvalue, po.name));
                        }
                        else if (po.outputtype == 1)
                        {
                            try
                            {
                                string add = StringUtils.GetRangeString(po.outputvalue);
                                pane.CodeModule.InsertLines(index++, string.Format("    {0} = {1}.Value", add, po.name));
                            }
                            catch
                            {
                                // As with text boxes, a failed range conversion only skips this
                                // control's line.
                                MessageBox.Show("Error on output Range: " + po.outputvalue);
                            }
                        }
                    }
                    
                }
            }
            // The OK handler always ends by unloading the form, after the outputs are stored.
            pane.CodeModule.InsertLines(index++, "");
            pane.CodeModule.InsertLines(index++, "    ' " + Properties.Resources.Unload_Form);
            pane.CodeModule.InsertLines(index++, "    Unload Me");
            pane.CodeModule.InsertLines(index++, "End Sub");

            // The Cancel handler only unloads the form. The helper returns the line after its End
            // Sub, which becomes the new index.
            index = InsertCommandClickCode(pane, po_cancel.name, index, true);

            // Each control whose type contains "button", ignoring case, gets an empty Click stub.
            // OK and Cancel sit in their own list, so they are not covered by this loop.
            foreach (PropertiesOfControl po in lstPropertiesOfControl)
            {
                if (po.type.ToLower().IndexOf("button") > -1)
                {
                    index = InsertCommandClickCode(pane, po.name, index);
                }
            }

            // lsthover collects the lines that restore each button's normal BackColor. The
            // button's own MouseMove sets the hover colour, and the form's MouseMove restores the
            // colour once the pointer is over the form rather than the button.
            List<string> lsthover = new List<string>();
            foreach (PropertiesOfControl po in lstPropertiesOfControl)
            {
                if (po.type.ToLower().IndexOf("button") > -1)
                {
                    if (po.colors.bCheckedHoverColor)
                    {
                        index = InsertCommandHoverCode(pane, po.name, index, po.colors);
                        lsthover.Add(string.Format("    {0}.BackColor = {1}", 
                            po.name, 
                            ValneTec.Utils.ColorUtils.ColorToInt(po.colors.backcolor)));
                    }
                }
            }

            // OK and Cancel receive hover code whenever their hover option is checked, without any
            // type test.
            foreach (PropertiesOfControl po in lstPropertiesOfOkCancel)
            {
                if (po.colors.bCheckedHoverColor)
                {
                    index = InsertCommandHoverCode(pane, po.name, index, po.colors);
                    lsthover.Add(string.Format("    {0}.BackColor = {1}",
                        po.name,
                        ValneTec.Utils.ColorUtils.ColorToInt(po.colors.backcolor)));
                }
            }

            // The form-level MouseMove handler is written only if at least one button has a hover
            // colour.
            if (lsthover.Count() > 0)
            {
                pane.CodeModule.InsertLines(index++, "Private Sub UserForm_MouseMove(ByVal Button As Integer, ByVal Shift As Integer, ByVal X As Single, ByVal Y As Single)");
                foreach (string li in lsthover)
                {
                    pane.CodeModule.InsertLines(index++, li);
                }

                pane.CodeModule.InsertLines(index++, "End Sub");
            }
        }

        private int InsertCommandClickCode(CodePane pane, string strNameOfCommandButton, int Line, bool bUnload = false)
        {
            pane.CodeModule.InsertLines(Line++, "");
            pane.CodeModule.InsertLines(Line++, string.Format("Private Sub {0}_Click()", strNameOfCommandButton));

            if (bUnload)
            {
                pane.CodeModule.InsertLines(Line++, "    ' " + Properties.Resources.Unload_Form);
                pane.CodeModule.InsertLines(Line++, "");
                pane.CodeModule.InsertLines(Line++, "    Unload Me");
            }

            pane.CodeModule.InsertLines(Line++, "End Sub");

            return Line;
        }

        /// <summary>
        /// Writes four lines: a blank, the button's MouseMove header, a BackColor assignment to the
        /// hover colour as an integer, and End Sub. It returns Line + 4.
        /// </summary>
        private int InsertCommandHoverCode(CodePane pane, string strNameOfCommandButton, int Line, ValneTec.Utils.ColorsOfControl colors)
        {
            pane.CodeModule.InsertLines(Line++, "");
            pane.CodeModule.InsertLines(Line++, string.Format("Private Sub {0}_MouseMove(ByVal Button As Integer, ByVal Shift As Integer, ByVal X As Single, ByVal Y As Single)", strNameOfCommandButton));
            pane.CodeModule.InsertLines(Line++, string.Format("    {0}.BackColor = {1}",
                    strNameOfCommandButton,
                    ValneTec.Utils.ColorUtils.ColorToInt(colors.hovercolor)));
            pane.CodeModule.InsertLines(Line++, "End Sub");

            return Line;
        }

        /// <summary>
        /// Adds a new class module to the active VBA project, names it, and fills it with the code
        /// indented by one level. The indent width comes from RegEdit.GetTabWidth.
        /// </summary>
        public void CreateClass(string className, string code)
        {
            VBComponent comp = _VBE.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule);
            comp.Name = className;
            int nTabwidth = ValneTec.Utils.RegEdit.GetTabWidth();
            comp.CodeModule.AddFromString(StringUtils.IndentCode(code, 1, nTabwidth));
        }

        /// <summary>
        /// Returns the names of the components of the active VBA project, in the order the
        /// collection enumerates them.
        /// </summary>
        public List<string> GetComponentsOnActiveProject()
        {
            List<string> lstComponents = new List<string>();
            foreach (VBComponent comp in _VBE.ActiveVBProject.VBComponents)
            {
                lstComponents.Add(comp.Name);
            }

            return lstComponents;
        }

        /// <summary>
        /// Creates the settings on first use, opens the custom code editor modally on the root of
        /// customCodeXml, and then schedules a menu rebuild whatever the dialog returned.
        /// </summary>
        private void EditCustomCode()
        {
            if (setting == null)
                setting = SettingInit();

            FrmEditCustomCode frm = new FrmEditCustomCode(setting);
            frm.Init(customCodeXml.Root);
            frm.ShowDialog();

            RefreshCustomFolder();
        }

        /// <summary>
        /// Runs when the custom code dialog closes. With nothing to save, it returns without
        /// changes.
        /// </summary>
        public void DlgCustomCodeDone()
        {
            if (dlgCustomCode == null)
                return;

            try
            {
                if (dlgCustomCode.Save)
                {
                    // Adds a code element named after the chosen menu entry under the current
                    // element, stores the code as its text, and schedules the menu rebuild.
                    XmlNode node = XmlUtils.AddNodeElement(dlgCustomCode.CurElement, XmlUtils.Code, dlgCustomCode.CodeMenu, false);
                    node.InnerText = dlgCustomCode.Code;
                    RefreshCustomFolder();                                                                      // 注释：创建并启动计时器
                }
            }
            catch (Exception e)
            {
                // Any failure is both written to the log and shown to the user.
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());// 注释：将错误信息写入日志文件
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Defers the menu rebuild. The timer is created only on the first call, with a 1000 ms
        /// interval, and the rebuild happens in Timer_Tick rather than in the caller.
        /// </summary>
        private void RefreshCustomFolder()
        {
            if (timer == null)
            {
                timer = new Timer() { Interval = 1000 };
                timer.Tick += new EventHandler(Timer_Tick);
            }

            timer.Start();                                                                                      // 注释：启动计数器
        }

        private void Timer_Tick(object sender, EventArgs e)                                                     // 注释：创建 Timer_Tick 程序
        {
            // Stopping the timer at once makes each Start produce a single rebuild.
            timer.Stop();                                                                                       // 注释：停止计时器

            // The rebuild runs through UIThreadExecutor, and the custom code menu stays disabled
            // while old entries are deleted and new ones added.
            UIThreadExecutor.Execute((System.Action)delegate
            {
                _toolbar6_CustomCode.Enabled = false;                                                           // 注释：自定义功能菜单的关闭
                try
                {
                    DeleteCustomCodeMenus();                                                                    // 注释：删除以前创建的自定义功能菜单
                    SetCustomCode(true);                                                                       // 注释：添加自定义功能菜单
                }
                catch (Exception ex)
                {
                    // A failed rebuild is only logged. The menu is re-enabled in either case.
                    LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine
                + "Exception: " + ex.ToString());
                }
                _toolbar6_CustomCode.Enabled = true;
            });
        }

        /// <summary>
        /// Inserts the string builder's code at a position relative to a named procedure.
        /// LineToInsert is an offset from the line index that GetProcedureByName returns for
        /// ProcToInsert. The message it returns is not used here.
        /// </summary>
        public void AddCodeFromStringBuilder(CodePane pane)
        {
            string code = dlgStringBuilder.Code;
            string strProc = dlgStringBuilder.ProcToInsert;
            int line_insertion = dlgStringBuilder.LineToInsert;
            int col_insertion = dlgStringBuilder.ColToInsert;
            // A column of -1 means "insert whole lines". Columns count from 0, the start of the
            // line, and any other value below 0 is clamped to it.
            bool bIsAppend = col_insertion == -1;
            if (col_insertion < 0)
                col_insertion = 0;

            string msg;
            int index, lineCount;
            GetProcedureByName(pane, strProc, out msg, out index, out lineCount);
            line_insertion = index + line_insertion;

            if (bIsAppend)
            {
                // In append mode the code goes in as new lines at that position, pushing the
                // existing line down.
                pane.CodeModule.InsertLines(line_insertion, code);
            }
            else
            {
                // Otherwise the code is spliced into the existing line at the column. For example,
                // the line "x = " with column 4 and code "y" becomes "x = y". An empty line is
                // simply replaced by the code.
                string line = pane.CodeModule[line_insertion, 1];
                if (line != "")
                {
                    string s1 = line.Substring(0, col_insertion);
                    string s2 = line.Substring(col_insertion);
                    code = s1 + code + s2;
                }
                
                pane.CodeModule.ReplaceLine(line_insertion, code);
            }
        }

        /// <summary>
        /// Inserts the given text into the active code pane. Without an active pane it does
        /// nothing, and errors are logged and shown.
        /// </summary>
        public void InsertCodeFromGithub(string text)
        {
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane == null)
                {
                    return;
                }
                InsertLine(pane, text);
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Inserts the dialog's generated code only when the dialog was closed for insertion.
        /// GC_Collect runs in both cases.
        /// </summary>
        public void AddValneTecdIECode(CodePane pane)
        {
            if (dlgIE == null) return;
            if (dlgIE.bInsert)
            {
                string s = dlgIE.GeneratedCode;
                InsertLine(pane, s);
            }

            GC_Collect();
        }

        /// <summary>
        /// Returns null instead of throwing when Excel cannot supply an active workbook.
        /// </summary>
        public Workbook GetActiveWorkbook()
        {
            try
            {
                return ExcelApplication.ActiveWorkbook;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Requires an active code pane. The workbook passed to the array builder may be null, and
        /// one dialog instance is reused across calls.
        /// </summary>
        private void ArrayBuilderClick()
        {
            CodePane pane = GetActiveCodePane();
            if (pane != null)
            {
                Workbook wb = GetActiveWorkbook();
                if (dlgArrayBuilder == null) dlgArrayBuilder = new FrmArrayBuilder();
                dlgArrayBuilder.ShowModeless(this, pane, wb);
            }
        }

        /// <summary>
        /// Inserts the array builder's normal generated code.
        /// </summary>
        public void DlgArrayBuilderDone(CodePane pane)
        {
            if (dlgArrayBuilder == null) return;
            if (dlgArrayBuilder.bInsert)
            {
                string s = dlgArrayBuilder.GeneratedCode;
                InsertLine(pane, s);
            }

            GC_Collect();
        }


        /// <summary>
        /// Same as DlgArrayBuilderDone, but inserts GetSpecialCode instead of GeneratedCode.
        /// </summary>
        public void InsertSpecialCodeFromArrayBuilder(CodePane pane)
        {
            if (dlgArrayBuilder == null) return;
            if (dlgArrayBuilder.bInsert)
            {
                string s = dlgArrayBuilder.GetSpecialCode;
                InsertLine(pane, s);
            }

            GC_Collect();
        }


        private void FormatsClick()
        {
            // Logs the declaring type and signature of the current method, taken from a new
            // StackFrame.
            LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane != null)
                {
                    if (dlgFormatBuilder == null)
                        dlgFormatBuilder = new FrmFormatBuilder();
                    dlgFormatBuilder.ShowModeless(this, pane);
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uses the same format builder modally and returns its format string on OK, or "" for any
        /// other result. Init runs before each showing, so values from an earlier use are
        /// overwritten.
        /// </summary>
        public string GetFormatString(Form parent, string variable, string format = "", bool bIsInteger = true)
        {
            if (dlgFormatBuilder == null)
                dlgFormatBuilder = new FrmFormatBuilder();
            dlgFormatBuilder.Init(this, variable, format, bIsInteger);
            dlgFormatBuilder.ShowDialog(parent);
            if (dlgFormatBuilder.dialogResult == DialogResult.OK)
            {
                return dlgFormatBuilder.GetFormatString();
            }
            else return "";
        }

        public void DlgFormatClickDone(CodePane pane)
        {
            if (dlgFormatBuilder == null) return;
            try
            {
                if (dlgFormatBuilder.bInsert)
                {
                    string s = dlgFormatBuilder.GeneratedCode;
                    InsertLine(pane, s);
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoopsClick()
        {
            // Does nothing until the loop dialog is marked loaded.
            if (!bDlgLoopLoaded) return;
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane != null)
                {
                    // The sheet list begins with two fixed choices, followed by every sheet name
                    // of the active workbook. Sheets is indexed from 1, hence i + 1.
                    List<string> lstSheets = new List<string>();
                    lstSheets.Add("ActiveSheet");
                    lstSheets.Add("All Sheets In Workbook");
                    for (int i = 0; i < ExcelApplication.ActiveWorkbook.Sheets.Count; i++)
                    {
                        Microsoft.Office.Interop.Excel.Worksheet sht = ExcelApplication.ActiveWorkbook.Sheets[i + 1];
                        lstSheets.Add(sht.Name);
                    }
                    if (dlgLoop == null)
                    {
                        dlgLoop = new FrmLoops(false);
                    }

                    // The loop and action selections are reset to 0 each time the dialog opens,
                    // even when the dialog is reused.
                    dlgLoop.EnableEventHandler(true);
                    dlgLoop.Sheets = lstSheets;
                    dlgLoop.IndexOfLoop = 0;
                    dlgLoop.IndexOfAction = 0;
                    dlgLoop.ShowModeless(this, pane, true);
                }
                
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// After inserting the loop code, it appends any helper macro the code needs to the end of
        /// the module, at CountOfLines + 1. A helper is appended only if no procedure with its name
        /// exists.
        /// </summary>
        public void DlgLoopDone(CodePane pane)
        {
            if (dlgLoop == null) return;
            try
            {
                if (dlgLoop.bInsert)
                {
                    string s = dlgLoop.GeneratedCode;
                    InsertLine(pane, s);
                    // The procedure list is read after the insertion, so names added by the
                    // generated code also count.
                    List <string> stdProjects = GetListOfProcedure(pane);

                    if (dlgLoop.NeedMacroSaveSheet)
                    {
                        if (!stdProjects.Contains("SaveSheet"))
                        {
                            pane.CodeModule.InsertLines(pane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SaveSheet);
                        }
                    }
                    if (dlgLoop.NeedMacroSaveWorkbook)
                    {
                        if (!stdProjects.Contains("SaveWorkbookasPDF"))
                        {
                            pane.CodeModule.InsertLines(pane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SaveWorkbook);
                        }
                    }
                    if (dlgLoop.NeedMacroSendEmail)
                    {
                        if (!stdProjects.Contains("Send_Email"))
                        {
                            pane.CodeModule.InsertLines(pane.CodeModule.CountOfLines + 1, Properties.Resources.Macro_SendEmail);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the message box builder on the requested tab. The file dialog type and
        /// multi-selection are set only for tab 3.
        /// </summary>
        private void MessageBoxClick(int nTabIndex = 0, int nFileDlgTypeIndex = -1, bool bIsMultiSelection = false)
        {
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane != null)
                {
                    if (dlgMsgboxBuilder == null)
                        dlgMsgboxBuilder = new FrmMsgBoxBuilder();

                    dlgMsgboxBuilder.TabControlIndex = nTabIndex;
                    if(nTabIndex == 3)
                    {
                        dlgMsgboxBuilder.FileDlgTypeIndex = nFileDlgTypeIndex;
                        dlgMsgboxBuilder.AllowMultiSelection2 = bIsMultiSelection;
                    }
                    dlgMsgboxBuilder.ShowModeless(this, pane);
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the builder on tab 2 with multi-selection allowed. The action index is applied
        /// after ShowModeless, once the dialog is open.
        /// </summary>
        private void SheetSelectBox(int nActionIndex = 0)
        {
            try
            {
                CodePane pane = GetActiveCodePane();
                if (pane != null)
                {
                    if (dlgMsgboxBuilder == null)
                        dlgMsgboxBuilder = new FrmMsgBoxBuilder();
                    dlgMsgboxBuilder.TabControlIndex = 2;
                    dlgMsgboxBuilder.AllowMultiSelection1 = true;
                    dlgMsgboxBuilder.ShowModeless(this, pane);
                    dlgMsgboxBuilder.SetSheetSelectBox(nActionIndex);
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Inserts the builder's generated code when the dialog asked for insertion, and shows any
        /// error after logging it.
        /// </summary>
        public void DlgMsgboxBuilderDone(CodePane pane)
        {
            if (dlgMsgboxBuilder == null) return;
            try
            {
                if (dlgMsgboxBuilder.bInsert)
                {
                    string s = dlgMsgboxBuilder.GeneratedCode;
                    InsertLine(pane, s);
                }
            }
            catch (Exception e)
            {
                LogFile.WriteLineEx("Message: " + e.Message + Environment.NewLine
            + "Exception: " + e.ToString());
                MessageBox.Show(e.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
