/*
 * Lists the macro assigned to each shape in a workbook on an output sheet and reassigns some of
 * those macros. RunShapeProcedures writes a bold header row, then visits each shape on each
 * worksheet and goes up to two levels into groups. Each shape is checked with GetErrorOnShape and
 * the result is logged. A shape that passes the checks and has a macro is passed to AddShapeProc
 * and gets one output row. Top-level shapes and first-level group members that call SendSheet,
 * Print_To_PDF or SendExcel in this workbook are pointed at Send_ExorPDF.
 */
using ValneTec.Properties;
using ValneTec.Utils;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.Extensibility;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValneTec
{
    /// <summary>The object for implementing an Add-in.</summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// The header goes on row 2 and data rows start on row 3. The method never writes to row 1.
        /// The row counter is a long and is advanced only after a row has been written.
        /// </summary>
        private void RunShapeProcedures(Workbook wb, Worksheet wsOut, LogFile logfile)
        {
            // Cleared before the walk so entries from an earlier call don't stay beside the
            // results of this run.
            this.lstShapeProc.Clear();
            long row = 2L;
            wsOut.Cells[row, 1].Value = "Shape Name";
            wsOut.Cells[row, 2].Value = "OnAction";
            wsOut.Cells[row, 3].Value = "Procedure";
            wsOut.Cells[row, 4].Value = "Shape Type";
            wsOut.Cells[row, 5].Value = "Shape Sheet";
            wsOut.Cells[row, 6].Value = "Shape Group Name";
            for (int i = 1; i <= 6; i++)
            {
                wsOut.Cells[row, i].Font.Bold = true;
            }
            row += 1L;
            foreach (Excel.Worksheet ws in wb.Worksheets)
            {
                foreach (Excel.Shape shape in ws.Shapes)
                {
                    // The returned flags decide what is read next. A name or action error skips
                    // listing and reassignment. A group-items error skips the descent into the
                    // group.
                    ShapeError shapeErrorOnShape = GetErrorOnShape(shape, true);
                    LogShapeError(logfile, ws, shape, shapeErrorOnShape);
                    if (!shapeErrorOnShape.ErrorOnName && !shapeErrorOnShape.ErrorOnAction)
                    {
                        if (shape.OnAction != "")
                        {
                            string shapeName = shape.Name;
                            // Removes the workbook name plus "!", so "Book1.xlsm!Macro1" becomes
                            // "Macro1" before GetShapeProcName runs. The quoted form
                            // "'Book1.xlsm'!Macro1" contains no "Book1.xlsm!" and passes through
                            // unchanged.
                            string shapeProcName = GetShapeProcName(shape.OnAction.Replace(wb.Name + "!", ""));
                            string sheetName = ws.Name;
                            AddShapeProc(shapeName, shapeProcName, sheetName);
                            wsOut.Cells[row, 1].Value = shapeName;
                            // Column 2 keeps the raw OnAction text and column 3 holds the
                            // processed procedure name, so both can be compared on the sheet.
                            wsOut.Cells[row, 2].Value = shape.OnAction;
                            wsOut.Cells[row, 3].Value = shapeProcName;
                            wsOut.Cells[row, 4].Value = "shape";
                            wsOut.Cells[row, 5].Value = sheetName;
                            row += 1L;
                        }
                        // This runs after the row is written, so the sheet shows the macro as it
                        // was before reassignment. Matching is exact string equality on the
                        // quoted, workbook-qualified form. For example, "'Book1.xlsm'!SendSheet"
                        // becomes "'Book1.xlsm'!Send_ExorPDF", but a bare "SendSheet" is left
                        // alone.
                        if (shape.OnAction == "'" + wb.Name + "'!SendSheet")
                        {
                            shape.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                        }
                        else if (shape.OnAction == "'" + wb.Name + "'!Print_To_PDF")
                        {
                            shape.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                        }
                        else if (shape.OnAction == "'" + wb.Name + "'!SendExcel")
                        {
                            shape.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                        }
                    }
                    if (!shapeErrorOnShape.ErrorOnGroupItems)
                    {
                        // Excel returns the shape type as its own enum, so it is cast to the
                        // Office MsoShapeType to compare it with msoGroup.
                        Microsoft.Office.Core.MsoShapeType type = (Microsoft.Office.Core.MsoShapeType)shape.Type;
                        if (type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            // Writes "group" into column 4 of the next unused row without
                            // advancing the row. The next row written at that position replaces it
                            // with its own type.
                            wsOut.Cells[row, 4].Value = "group";
                            foreach (Excel.Shape shape2 in shape.GroupItems)
                            {
                                shapeErrorOnShape = GetErrorOnShape(shape2, true);
                                LogShapeError(logfile, ws, shape2, shapeErrorOnShape);
                                // Unlike top-level shapes, group members are gated only on the
                                // action flag, not on the name flag.
                                if (!shapeErrorOnShape.ErrorOnAction && shape2.OnAction != "")
                                {
                                    string shapeName = shape2.Name;
                                    string shapeProcName2 = GetShapeProcName(shape2.OnAction.Replace(wb.Name + "!", ""));
                                    string sheetName = ws.Name;
                                    AddShapeProc(shapeName, shapeProcName2, sheetName);
                                    wsOut.Cells[row, 1].Value = shapeName;
                                    wsOut.Cells[row, 2].Value = shape2.OnAction;
                                    wsOut.Cells[row, 3].Value = shapeProcName2;
                                    wsOut.Cells[row, 4].Value = "sub-shape";
                                    wsOut.Cells[row, 5].Value = sheetName;
                                    // Column 6 records the group that directly contains the
                                    // member.
                                    wsOut.Cells[row, 6].Value = shape.Name;
                                    row += 1L;
                                }
                                if (!shapeErrorOnShape.ErrorOnGroupItems)
                                {
                                    Microsoft.Office.Core.MsoShapeType type2 = (Microsoft.Office.Core.MsoShapeType)shape2.Type;
                                    if (type2 == Microsoft.Office.Core.MsoShapeType.msoGroup)
                                    {
                                        // This is the last level visited, so groups nested inside
                                        // shape3 are not opened. GetErrorOnShape is called with
                                        // false here, unlike the two outer levels.
                                        foreach (Excel.Shape shape3 in shape2.GroupItems)
                                        {
                                            shapeErrorOnShape = GetErrorOnShape(shape3, false);
                                            LogShapeError(logfile, ws, shape3, shapeErrorOnShape);
                                            if (!shapeErrorOnShape.ErrorOnAction && shape3.OnAction != "")
                                            {
                                                string shapeName = shape3.Name;
                                                string shapeProcName3 = GetShapeProcName(shape3.OnAction.Replace(wb.Name + "!", ""));
                                                string sheetName = ws.Name;
                                                AddShapeProc(shapeName, shapeProcName3, sheetName);
                                                wsOut.Cells[row, 1].Value = shapeName;
                                                wsOut.Cells[row, 2].Value = shape3.OnAction;
                                                wsOut.Cells[row, 3].Value = shapeProcName3;
                                                wsOut.Cells[row, 4].Value = "sub-sub-shape";
                                                wsOut.Cells[row, 5].Value = sheetName;
                                                // For second-level members, column 6 names the inner
                                                // group shape2, not the top-level group.
                                                wsOut.Cells[row, 6].Value = shape2.Name;
                                                row += 1L;
                                            }
                                        }
                                    }
                                }
                                // Reassignment covers first-level group members. Second-level
                                // members are listed above but their OnAction is never changed.
                                if (shape2.OnAction == "'" + wb.Name + "'!SendSheet")
                                {
                                    shape2.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                                }
                                else if (shape2.OnAction == "'" + wb.Name + "'!Print_To_PDF")
                                {
                                    shape2.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                                }
                                else if (shape2.OnAction == "'" + wb.Name + "'!SendExcel")
                                {
                                    shape2.OnAction = "'" + wb.Name + "'!Send_ExorPDF";
                                }
                            }
                        }
                    }
                }
            }
            // Column widths are fitted once, after all rows are written, so they match the longest
            // value in each column.
            wsOut.Columns.EntireColumn.AutoFit();
        }
    }
}
