/*
 * Lists a workbook's defined names on an output sheet, with a hyperlink back to each target, and
 * probes Excel shapes for properties that throw when read. RunExcelNamedRanges writes a header row
 * and then one row per name from row 3, storing each short name in lstExcelNamedRanges; a name
 * that throws is logged instead of listed. GetErrorOnShape reads each shape property inside its
 * own try and returns ShapeError flags. LogShapeError turns those flags into one log line that
 * covers only Name and OnAction. GetShapeProcName and AddShapeProc build entries in lstShapeProc.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using ValneTec.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneLia.Interop.Extensibility;

namespace ValneTec;
public partial class Connect: IDTExtensibility2
{
    private void RunExcelNamedRanges(Workbook wb, Workbook newWB, Worksheet wsOut, ValneTec.Utils.LogFile logfile)
    {
        // Clearing first keeps names from an earlier run from piling up in the shared list.
        lstExcelNamedRanges.Clear();
        // Get the title of the columns 
        wsOut.Cells[2, 1] = "Type";
        wsOut.Cells[2, 2] = "Worksheet";
        wsOut.Cells[2, 3] = "Range Name";
        wsOut.Cells[2, 4] = "Go To";
        wsOut.Cells[2, 5] = "Warnings";
        for (int i = 1; i <= 5; ++i)
                wsOut.Cells[2, i].Font.Bold = true;

        string sHLAddr = wb.Path + "\\" + wb.Name;
        // Row 2 holds the headers, and lRow only moves on after a row's hyperlink has been added.
        long lRow = 3;
        string sWsName;
        foreach (Microsoft.Office.Interop.Excel.Name nmRange in wb.Names)
        {
            try
            {
                // Skip all dynamic array 
                if (nmRange.Name.IndexOf("FilterDatabase") != -1 || nmRange.Name.IndexOf("Print_Titles")!=-1 || nmRange.Name.IndexOf("Print_Area")!=-1)
                    continue;
                // A sheet-scoped name looks like 'Sheet 1'!Total: the text before "!" with its
                // quotes removed gives Sheet 1. A workbook-level name has no "!", so column 1 gets
                // "Workbook" instead.
                int iExcl = nmRange.Name.IndexOf("!");
                if (iExcl != -1)
                {
                    sWsName = nmRange.Name.Substring(0, iExcl);
                    sWsName = sWsName.Replace("\'", "");

                    wsOut.Cells[lRow, 1] = sWsName;
                }
                else
                    wsOut.Cells[lRow, 1] = "Workbook";
                    
                // When there is no "!", iExcl is -1, so Substring(0) keeps the whole name.
                string sName = nmRange.Name.Substring(iExcl + 1);
                wsOut.Cells[lRow, 3] = sName;
                lstExcelNamedRanges.Add(sName);
               
                var varRefTo = nmRange.RefersTo;
                                
                // Need to convert to string type 
                string sRefTo = varRefTo.ToString();

                // There is no ! mark in d=cases
                //     ErrorToStop=RefersToR1C1(ISERROR(INT(Sheet_and_table!R8C9:R8C12)))
                iExcl = sRefTo.IndexOf("!");
  
                // For example, RefersTo "=Sheet1!$A$1:$B$2" gives iExcl 7 and "!$A$1:$B$2", and
                // removing "$" below leaves "!A1:B2". A formula without "!" falls back to the name
                // itself.
                string sShortRefTo = iExcl == -1? sName: sRefTo.Substring(iExcl);
                
                string sRow = "";
                string sHeaderAddr = "";
                string sTemp = "";
                string sScreenTip;

                if (iExcl != -1)
                {
                    sShortRefTo = sShortRefTo.Replace("$", "");

                    if (sRefTo.Substring(0, 1) == "=")
                        sRefTo = "#" + sRefTo.Substring(1);

                    if (iExcl == -1)
                        iExcl = sRefTo.Length - 1;
                    // After the leading "=" becomes "#", the characters from 1 up to the "!" give
                    // the sheet, for example "Sheet1". sTemp keeps any quotes, which Excel needs
                    // in a sub-address for sheet names with spaces, while sRow drops them for
                    // display.
                    sRow = sRefTo.Substring(1, iExcl - 1);           // This section replaced with shorter actual wd Sheet name
                    sTemp = sRow;
                    sRow = sRow.Replace("\'", "");

                    sRefTo = sRow + sShortRefTo;

                    sHeaderAddr = sHLAddr + "#" + sRow + sShortRefTo;
                    sScreenTip = "Go To " + sRefTo;
                }
                else
                     { sScreenTip = sRefTo; }

                
                wsOut.Cells[lRow, 2] = sRow;
                string sRef = sRefTo; ;
                // The link address is the workbook file itself, and the location goes in the
                // sub-address sTemp + sShortRefTo, for example Sheet1!A1:B2. For a name without
                // "!", sTemp is empty, so the sub-address is just the name.
                sHeaderAddr = sHLAddr;
                sTemp = sTemp + sShortRefTo;
                // The arguments are, in order, the anchor, address, sub-address, screen tip and
                // display text.
                wsOut.Hyperlinks.Add(wsOut.Cells[lRow, 4], sHeaderAddr, sTemp, sScreenTip, sRef);
                
                lRow = lRow + 1;
            }
            catch
            {
                // Any failure while building the row lands here, not only a failure reading
                // RefersTo, and the row number is not advanced.
                logfile.WriteLine(String.Format("Error - ExcelNamedRanges: {0}, Exception: Can't access Name.RefersTo", nmRange.Name), 2, true);
            }                              
        }       
    }
    /// <summary>
    /// Returns the text after the first ".", so "Module1.DoWork" becomes "DoWork". A value with no
    /// dot comes back unchanged.
    /// </summary>
    private string GetShapeProcName(string value)
    {
        string strResult = value;
        int index = value.IndexOf(".");
        if (index != -1)
        {
            strResult = value.Substring(index + 1);
        }
        return strResult;
    }

    private void AddShapeProc(string shpName, string strProcName, string shpSheet)
    {
        // Every field is set before the struct is added, so it is definitely assigned.
        Connect.ShapeProc ShapeProcVar;
        ShapeProcVar.ShapeName = shpName;
        ShapeProcVar.Procedure = strProcName;
        ShapeProcVar.ShapeSheet = shpSheet;
        lstShapeProc.Add(ShapeProcVar);
      
    }
    /*  Missed - On error
     *  Shape.Name - problem
     *  
     *  Shape.OnAction - Problem
     *  Shape.Type - bug
     *  Shape.GroupItems - Bug
     *  
     *  
     * */
    private Connect.ShapeError GetErrorOnShape(Microsoft.Office.Interop.Excel.Shape shp, bool bHasChild = true)
    {
        // Each branch sets every flag, so the struct is fully assigned by the return.
        ShapeError shpError;
        shpError.IsError = false;
        string strLinker="";
        try
        {
           strLinker = shp.Name;
           shpError.ErrorOnName = false;
        }
        catch
        {
            shpError.ErrorOnName = true;
            shpError.IsError = true;
        }
     
        try
        {
            strLinker = shp.OnAction;
            shpError.ErrorOnAction = false;
        }
        catch
        {
            shpError.ErrorOnAction = true;
            shpError.IsError = true;
        }
        if (bHasChild)
        {
            try
            {
                // The Type value is read only to see whether it throws, and is then discarded.
                MsoShapeType pptTEMP = (MsoShapeType)shp.Type;  
                shpError.ErrorOnType = false;
            }

            catch
            {
                shpError.ErrorOnType = true;
                shpError.IsError = true;
            }
            try
            {
                // Starting the enumeration is enough to trigger any exception from GroupItems.
                foreach (Microsoft.Office.Interop.Excel.Shape shpTemp in shp.GroupItems)
                {
                    //loop once  is enough
                    break;
                }
                shpError.ErrorOnGroupItems = false;
            }
            catch
            {
                shpError.ErrorOnGroupItems = true;
                shpError.IsError = true;
            }

        }
        else
        {
            // With bHasChild false, the Type and GroupItems probes are skipped and reported as
            // fine.
            shpError.ErrorOnType = false;
            shpError.ErrorOnGroupItems = false;
        }
        return shpError;
    }

    private void LogShapeError(LogFile logfile, Worksheet ws, Microsoft.Office.Interop.Excel.Shape shp, ShapeError shpError)
    {
        if (!shpError.IsError) return;
        string strErrorTarget="";
        if (shpError.ErrorOnName) {
            strErrorTarget = "Shape.Name"; 
        }
        if (shpError.ErrorOnAction)
        {
            if (strErrorTarget=="") 
                strErrorTarget = "Shape.OnAction"; 
            else
                strErrorTarget += ", Shpae.OnAction";
        }

        // When only Type or GroupItems failed, IsError is true but nothing is logged.
        if (strErrorTarget == "") return;

        // If Name could not be read, the shape name is left blank rather than read again.
        string strError= String.Format("Error On RunShapeProcedures: Sheet Name: {0}, Shape Name: {1}, Exception: Can't access {2}", ws.Name, shpError.ErrorOnName ? "" : shp.Name, strErrorTarget);

        logfile.WriteLine(strError, 2, true);

    }


}
