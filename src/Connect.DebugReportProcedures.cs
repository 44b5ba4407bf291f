/*
 * Writes a report of a VBA project into two Excel worksheets: one row per Sub or Function with its
 * code, the procedures it calls and its shape calls, and one row per Range, Cells, Rows or Columns
 * reference in that code. ExtractCodeElements splits each non-empty module into an options block
 * and element arrays, and only Sub and Function elements are reported. Each line of a procedure is
 * checked against every element name to find calls, then searched for range keywords. RunVBARange
 * and GetVariablesAndWarningForCell supply the range rows. The two sheets keep separate row
 * counters, and failures are logged and skipped per module or per element.
 */
using System;
using ValneTec.Utils;
using PelneLia.Interop.VBAExtensibility;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValneTec {
    
    public partial class Connect {

        private void RunProceduresListAndVBARanges(Microsoft.Office.Interop.Excel.Workbook wb, VBProject selProj,
                        Microsoft.Office.Interop.Excel.Worksheet wsOutProc,
                        Microsoft.Office.Interop.Excel.Worksheet wsOutRanges, LogFile logfile) {
            // With no project, nothing is written, not even the header rows.
            if (selProj == null) return;
            string xlsFile = wb.Path + @"\" + wb.Name;
            // Headers go on row 3 of the procedures sheet and row 2 of the ranges sheet, and data
            // starts one row below each.
            long rowIndex = 3;
            long rangesRowIndex = 2;
            
            wsOutProc.Cells[rowIndex, 1].Value = "Module";
            wsOutProc.Cells[rowIndex, 2].Value = "Sub / Function";
            wsOutProc.Cells[rowIndex, 3].Value = "Code";
            wsOutProc.Cells[rowIndex, 4].Value = "Procedure Calls";
            wsOutProc.Cells[rowIndex, 5].Value = "Shape Calls";
            wsOutRanges.Cells[rangesRowIndex, 1].Value = "Type";
            wsOutRanges.Cells[rangesRowIndex, 2].Value = "Range, cells, Columns, etc.";
            wsOutRanges.Cells[rangesRowIndex, 3].Value = "Module";
            wsOutRanges.Cells[rangesRowIndex, 4].Value = "Line";
            wsOutRanges.Cells[rangesRowIndex, 5].Value = "Variable1";
            wsOutRanges.Cells[rangesRowIndex, 6].Value = "Variable2";
            wsOutRanges.Cells[rangesRowIndex, 7].Value = "Warning";

            // Bolds the header cells, matching the five procedure columns and the seven range
            // columns written above.
            for (int i = 1; i <= 5; i++) {
                wsOutProc.Cells[rowIndex, i].Font.Bold = true;
            }

            for (int i = 1; i <= 7; i++) {
                wsOutRanges.Cells[rangesRowIndex, i].Font.Bold = true;
            }

            rowIndex += 1;
            rangesRowIndex += 1;

            foreach (VBComponent vbc in selProj.VBComponents) {
                CodeModule vbcm = vbc.CodeModule;
                string modName = vbc.Name;

                string code = "";
                // A component with no code lines produces no rows at all.
                if (vbcm.CountOfLines > 0) {
                    code = vbcm.get_Lines(1, vbcm.CountOfLines);
                    string options;
                    // the function returns an array with the names of the procedures found in the module
                    List<string[]> coll;
                    // If parsing fails, the whole module is skipped after logging, so none of its
                    // procedures or ranges appear.
                    try {
                        coll = ExtractCodeElements(code, out options);
                    } catch {
                        logfile.WriteLine(String.Format("Error On RunProceduresList - CodeModule Name: {0}, Exception: Error on reading code lines", vbc.Name), 2, true);
                        continue;
                    }
                    // The options block gets its own row, labelled "[OPTIONS]", with an empty
                    // calls column, and only when ExtractCodeElements returned a non-empty string.
                    if (options != "") {
                        wsOutProc.Cells[rowIndex, 1].Value = modName;
                        wsOutProc.Cells[rowIndex, 2].Value = "[OPTIONS]";
                        wsOutProc.Cells[rowIndex, 3].Value = StringUtils.RemoveLastEmptyLines(options);
                        wsOutProc.Cells[rowIndex, 4].Value = "";
                        rowIndex += 1;
                    }

                    // This counts element entries, not source lines. Because the catch's continue
                    // skips the increment, the element after a failure is logged under the same
                    // number.
                    int codeIndex = 1; // line where code processing is taking place, used for error handling purposes
                    foreach (string[] s in coll) {
                        try {
                            if (s[1] == "Sub" || s[1] == "Function") {
                                // The elements read here are s[0] name, s[1] kind, s[4] code text
                                // and s[5] line number. A non-numeric s[5] throws and is logged
                                // below. codeLine then grows by one per scanned line, so the
                                // ranges sheet gets a module line for each hit.
                                int codeLine = Convert.ToInt32(s[5]);
                                wsOutProc.Cells[rowIndex, 1].Value = modName;
                                wsOutProc.Cells[rowIndex, 2].Value = s[0];
                                wsOutProc.Cells[rowIndex, 3].Value = StringUtils.RemoveLastEmptyLines(s[4]);
                                wsOutProc.Cells[rowIndex, 5].Value = GetShapeCalls(s[0]);
                                string[] codelines = StringUtils.GetLines(s[4]);
                                List<string> procCalled = new List<string>();
                                string procsCallList = "";
                                bool skip = true; // used to skip the first line, which is the Sub o Fucntion statement
                                foreach (string line in codelines) {
                                    // The trailing space lets a name at the end of a line match
                                    // patterns ending in a space, for example "Call Calc" becomes
                                    // "Call Calc ", which matches "Call " + "Calc" + " ".
                                    string lineTrim = line.Trim() + " ";
                                    foreach (string[] s2 in coll) {
                                        string procName = s2[0];
                                        if (skip) {
                                            skip = false;
                                        } else {
                                            bool validCall = false; // validates if in fact there is a call to the procedure
                                            // A call is recognised only when the trimmed line
                                            // starts with "Call Name " or "Call Name(", with "Name
                                            // ", or with Application.Run "Name". Every name in
                                            // coll is tried, not only Subs and Functions, and
                                            // matching is case-sensitive.
                                            if (lineTrim.IndexOf("Call " + procName + " ") == 0 || lineTrim.IndexOf("Call " + procName + "(") == 0) {
                                                validCall = true;
                                            } else if (lineTrim.IndexOf(procName + " ") == 0) {
                                                validCall = true;
                                            } else if (lineTrim.IndexOf("Application.Run \"" + procName + "\"") == 0) {
                                                validCall = true;
                                            }
                                            if (validCall) {
                                                // Each called name is listed once, in first-seen
                                                // order, one per line of procsCallList.
                                                bool exist = false; // validates if the same procedure is already referenced in the call list
                                                foreach (string proc in procCalled) {
                                                    if (proc == procName) {
                                                        exist = true;
                                                        break;
                                                    }
                                                }
                                                if (!exist) {
                                                    procCalled.Add(procName);
                                                    procsCallList = procsCallList + procName + Environment.NewLine;
                                                }
                                            }
                                        }
                                    }
                                    // Start extracting ranges information
                                    int pos = 0;
                                    // The keyword checks are independent, so one line can add rows
                                    // for several types, but only the first occurrence of each
                                    // keyword is handled. RunVBARange writes at rangesRowIndex,
                                    // and the counter moves only when it returns true.
                                    if (line.IndexOf(@"Range(") != -1) {
                                        if (RunVBARange(modName, codeLine, line, "Range", wsOutRanges, rangesRowIndex))
                                            rangesRowIndex++;
                                    }

                                    // Cells is handled inline. The text from "Cells(" to the first
                                    // ")" after it is cut out, for example "x = Cells(i, 2).Value"
                                    // gives "Cells(i, 2)". Unlike the other keywords, this always
                                    // adds a row.
                                    if (line.IndexOf(@"Cells(") != -1) {
                                        pos = line.IndexOf(@"Cells(");
                                        string aux = line.Substring(pos);
                                        pos = aux.IndexOf(")");
                                        aux = aux.Substring(0, pos + 1);
                                        string warning;
                                        string v;
                                        string[] vars = GetVariablesAndWarningForCell(aux, "Cells", out v, out warning);
                                        // When the first variable is empty, the second moves into
                                        // column 5 so Variable1 is filled first.
                                        if (vars[0] == "") {
                                            vars[0] = vars[1];
                                            vars[1] = "";
                                        }
                                        wsOutRanges.Cells[rangesRowIndex, 1].Value = "Cells";
                                        wsOutRanges.Cells[rangesRowIndex, 2].Value = v; // variables
                                        wsOutRanges.Cells[rangesRowIndex, 3].Value = modName;
                                        wsOutRanges.Cells[rangesRowIndex, 4].Value = codeLine;
                                        wsOutRanges.Cells[rangesRowIndex, 5].Value = vars[0];
                                        wsOutRanges.Cells[rangesRowIndex, 6].Value = vars[1];
                                        wsOutRanges.Cells[rangesRowIndex, 7].Value = warning;
                                        rangesRowIndex++;
                                    }

                                    if (line.IndexOf(@"Rows(") != -1) {
                                        if (RunVBARange(modName, codeLine, line, "Rows", wsOutRanges, rangesRowIndex))
                                            rangesRowIndex++;
                                    }

                                    if (line.IndexOf(@"Columns(") != -1) {
                                        if (RunVBARange(modName, codeLine, line, "Columns", wsOutRanges, rangesRowIndex))
                                            rangesRowIndex++;
                                    }

                                    // End extracting ranges information
                                    codeLine++;
                                }
                                // this outputs the procedure calls, but no from the exeternal library procedures
                                wsOutProc.Cells[rowIndex, 4].Value = procsCallList;
                                // The calls column is written only after all lines are scanned,
                                // and it may be an empty string.
                                rowIndex += 1;
                            }
                        } catch {
                            // A failure anywhere in an element leaves the cells already written
                            // for it, but rowIndex does not advance, so the next procedure writes
                            // over that row. Range rows already added stay.
                            logfile.WriteLine(String.Format("Error On RunProceduresList - CodeModule Name: {0}, Exception: Error on processing code line: {1}", 
                                                                           vbc.Name, codeIndex), 2, true);
                            continue;
                        }
                        codeIndex++;
                    }
                }
            }

            // rowIndex is one past the last written row here, so the range spans the whole code
            // column C including the header. Top alignment helps with long multi-line code cells.
            var oRange = (Microsoft.Office.Interop.Excel.Range)wsOutProc.Range["C1:C" + rowIndex.ToString()];
            oRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oRange.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
            // Autofit runs after all text is written, so column widths and row heights follow the
            // multi-line code and call cells.
            wsOutProc.Columns.EntireColumn.AutoFit();
            wsOutProc.Rows.EntireRow.AutoFit();

            // This 255 is used only as the Font.Color of warning column G, from row 1 through
            // rangesRowIndex, not as a width.
            int maxWidth = 255;
            oRange = (Microsoft.Office.Interop.Excel.Range)wsOutRanges.Range["G1:G" + rangesRowIndex.ToString()];
            oRange.Font.Color = maxWidth;
        }
    }
}
