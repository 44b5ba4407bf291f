/*
 * Scans lines of VBA code for calls such as Range(...) and writes a report row to a worksheet.
 * Each row records which variables the call's argument uses and whether it holds a hard-coded
 * address or number. RunVBARange cuts out the bracketed argument and passes it to
 * GetVariablesAndWarningForRange. That method reduces nested calls and string concatenations, then
 * uses ExtractVariables to separate quoted literals from unquoted tokens, and IsHardCoded and
 * IsHardCodedRange decide the warning. GetVariablesAndWarningForCell follows the same extraction
 * path for a simpler argument, while IsExistRange and GetShapeCalls look names up in the class's
 * lstExcelNamedRanges and lstShapeProc lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using ValneTec.Utils;

namespace ValneTec
{
    public partial class Connect
    {

        /// <summary>
        /// Returns true for an empty name, and otherwise only when the name exactly matches
        /// (case-sensitively) an entry in lstExcelNamedRanges, so an empty variable never counts as
        /// missing.
        /// </summary>
        private bool IsExistRange(string strVariable)
        {
            //check range for shown names in excel
            if (strVariable == "")
                return true;

            foreach (string strName in lstExcelNamedRanges)
            {
                if (strName == strVariable)
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Treats text as a hard-coded address when it contains, anywhere, a run of letters
        /// directly followed by digits; for example "C1" and "Data!AB12" both match, while "Total"
        /// does not.
        /// </summary>
        private bool IsHardCodedRange(string strRange)
        {//use regular expressions to check for hard-coded ranges...
            string strIn = strRange;

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"([a-zA-Z]+)(\d+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = regex.Match(strIn);

            return (match.Value != ""); //if a value is found, then must be hardcoded range...

        }
        /// <summary>
        /// Reports a hard-coded reference if any quoted literal matches the letters-then-digits
        /// pattern or any unquoted token is numeric according to StringUtils.IsNumeric; the first
        /// hit returns at once.
        /// </summary>
        private bool IsHardCoded(string[] arrQuotedVar, string[] arrVar)
        {
            int i, n;

            //checks within square brackets
            n = arrQuotedVar.Length;
            for (i = 0; i < n; i++)
            {
                if (IsHardCodedRange(arrQuotedVar[i]))
                {
                    return true;
                }
            }

            //check if arrVar numeric
            n = arrVar.Length;
            for (i = 0; i < n; i++)
            {
                if (Utils.StringUtils.IsNumeric(arrVar[i]))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Splits an expression into quoted literals and unquoted tokens. For "A" &amp; i, "C1"
        /// &amp; j the literals are ["A", "C1"], the leftover text reduces to " i j", and the
        /// tokens become ["i", "j"]; bIsHardCoded is true because "C1" matches the address pattern.
        /// </summary>
        private void ExtractVariables(string strTemp, out bool bIsHardCoded, out string[] arrQuotedVar, out string[] arrVar)
        {

            List<string> lst = new List<string>(); ;

            //extract variables in quote marks...
            int n = strTemp.Length;
            bool bStringMode = false;
            string strVar = "";

            string strChar;
            // A quote opens a literal and the next quote closes it; text after an opening quote
            // that is never closed is not added to the list.
            for (int i = 0; i < n; i++)
            {
                strChar = strTemp.Substring(i, 1);
                if (!bStringMode && strChar == "\"")
                {
                    bStringMode = true;
                    strVar = "";
                }
                else if (bStringMode)
                {
                    if (strChar == "\"")
                    {
                        // Each literal is kept once, because the removal loop below already
                        // replaces every occurrence of it.
                        if (!lst.Contains(strVar))
                            lst.Add(strVar);

                        bStringMode = false;
                    }
                    else
                    {
                        strVar = strVar + strChar;
                    }
                }
            }

            arrQuotedVar = lst.ToArray();

            //get remaining string
            string strTemp1 = strTemp;

            n = lst.Count;
            for (int i = 0; i < n; i++)
            {
                // Removes each literal together with its quotes from the copy, so only the
                // unquoted parts remain to be split into tokens.
                strChar = "\"" + lst[i] + "\"";
                strTemp1 = strTemp1.Replace(strChar, "");
            }


            //remove some characters and split...
            strTemp1 = strTemp1.Replace("&", "");
            strTemp1 = strTemp1.Replace("+", "");
            strTemp1 = strTemp1.Replace("-", "");
            strTemp1 = strTemp1.Replace(",", "");

            // Collapses runs of spaces to one so Split yields fewer empty tokens; any that remain
            // are removed by the filter below.
            while (strTemp1.IndexOf("  ") != -1)
            {
                strTemp1 = strTemp1.Replace("  ", " ");
            }


            arrVar = strTemp1.Split(' ');

            List<string> lst2 = arrVar.ToList();
            lst2 = (from element in lst2 select element).Distinct(StringComparer.InvariantCultureIgnoreCase).ToList();

            //remove values if not valid...
            n = lst2.Count;
            // Walks backwards so RemoveAt does not shift indexes still to be visited; blank tokens
            // and tokens longer than two characters starting with "xl", such as xlUp, are
            // discarded.
            for (int i = n - 1; i >= 0; i--)
            {
                strChar = lst2[i].Trim();
                if (strChar == "" || (strChar.Length > 2 && strChar.Substring(0, 2) == "xl"))
                    lst2.RemoveAt(i);
            }

            arrVar = lst2.ToArray();

            // The hard-coded check runs before numeric tokens are removed, so a bare number such
            // as the 2 in Cells(i, 2) still raises the warning.
            bIsHardCoded = IsHardCoded(arrQuotedVar, arrVar);

            //remove if numeric
            lst2 = arrVar.ToList();
            n = lst2.Count;
            // Numeric tokens are then removed so only names are reported as variables.
            for (int i = n - 1; i >= 0; i--)
            {
                strChar = lst2[i].Trim();
                if (Utils.StringUtils.IsNumeric(strChar))
                    lst2.RemoveAt(i);
            }

            arrVar = lst2.ToArray();

        }
        /// <summary>
        /// Returns the text between the first "(" and the last ")" after it, trimmed; for example
        /// "Cells(i, 2)" gives "i, 2". Text without "(" comes back unchanged and untrimmed.
        /// </summary>
        private string GetStringInBracket(string strTemp)
        {
            int p;

            //take any string within brackets only...
            p = strTemp.IndexOf("(");
            if (p == -1)
                return strTemp;

            strTemp = strTemp.Substring(p + 1);

            //find the last instance
            p = strTemp.LastIndexOf(")");
            // If there is a "(" but no ")" after it, the rest of the text after "(" is kept.
            if (p != -1)
                strTemp = strTemp.Substring(0, p);

            return strTemp.Trim();
        }
        /// <summary>
        /// Works out the variables and warning for the argument of a range call. strName starts as
        /// the full argument and changes only when the argument is one plain quoted literal.
        /// Element 0 of the result holds the first variable and element 1 the rest, joined with ",
        /// "; strType is not read.
        /// </summary>
        private string[] GetVariablesAndWarningForRange(string strTemp, string strType, out string strName, out string strWarning)
        {
            //We get variables inside range by removing all references to named ranges

            strName = strTemp;

            //temp remove strings...
            strTemp = strTemp.Replace(".Range(", " ");
            // Nested range openings and ).Row or ).Value endings become spaces, so they separate
            // tokens instead of gluing them together.
            strTemp = strTemp.Replace(" Range(", " ");
            strTemp = strTemp.Replace(").Row", " ");
            strTemp = strTemp.Replace(").Value", " ");

            // This copy, taken before literals are joined, is used below to test whether the
            // argument is one plain quoted literal.
            string strTempOrig = strTemp;
            // Joins adjacent literals, so "A" & "1" becomes "A1", which the address check then
            // sees as hard-coded.
            strTemp = strTemp.Replace("\" & \"", "");

            string[] arrVariablesAndWarning = new string[2];
            arrVariablesAndWarning[0] = "";
            arrVariablesAndWarning[1] = "";

            string strWarning1 = "Hard-coded Reference found";

            string[] arrTemp = new string[2];

            // intCommaCount tracks bracket depth; a comma counts as a separator only at depth
            // zero, so the comma inside Cells(i, 2) is ignored.
            int intCommaCount = 0;
            int commaPointer = -1;

            strWarning = "";

            if (strTemp.IndexOf("(") != -1)
            {//check number of commas...
                for (int a = 0; a < strTemp.Length; a++)
                {
                    string v = strTemp.Substring(a, 1);
                    if (v == "(")
                        intCommaCount++;
                    else if (v == ")")
                        intCommaCount--;
                    else if (intCommaCount == 0 && v == ",")
                    {
                        commaPointer = a;
                        break;
                    }
                }
            }


            // With no top-level comma, a lone literal such as "A1" becomes strName itself, gets
            // the warning if it holds an address, and returns with no variables.
            if (commaPointer == -1)
            {
                //check whether there is a single quotation mark only, otherwise don't split up the range...
                if (strTempOrig.Substring(0, 1) == "\"" && strTempOrig.Substring(strTemp.Length - 1, 1) == "\"")
                {
                    strTempOrig = strTempOrig.Substring(1, strTempOrig.Length - 2);
                    if (strTempOrig.IndexOf("\"") == -1)
                    {
                        strName = strTempOrig;

                        if (IsHardCodedRange(strName))
                        {
                            strWarning = strWarning1;
                        }

                        return arrVariablesAndWarning; //return empty array...
                    }
                }

                arrTemp[0] = strTemp;
                //take any string within brackets only... we only want to look at variables...
                strTemp = GetStringInBracket(strTemp);

            }
            else
            {
                //this is for the "Range(Sheet1.Range("C1"), Sheet2.Range("D2"))" case
                arrTemp[0] = strTemp.Substring(0, commaPointer);
                arrTemp[1] = strTemp.Substring(commaPointer + 1);
                // For Cells(i, 1), Cells(j, 2) the split falls at the comma after the first ")",
                // giving "i, 1, j, 2"; extraction then warns because of 1 and 2 and returns
                // variables i and j.
                strTemp = GetStringInBracket(arrTemp[0]) + ", " + GetStringInBracket(arrTemp[1]);
            }

            //now extract variables from within strings only...
            bool bIsHardCoded;
            string[] arrQuotedVar, arrVar;
            ExtractVariables(strTemp, out bIsHardCoded, out arrQuotedVar, out arrVar);

            if (bIsHardCoded)
                strWarning = strWarning1;


            int intElements;


            //get first two named variables but also store all named variables
            intElements = arrVar.Length;
            // Variables after the second are appended to element 1, so [i, j, k] gives "i" and "j,
            // k".
            if (intElements == 0)
            {
                arrVariablesAndWarning[0] = "";
                arrVariablesAndWarning[1] = "";
            }
            else if (intElements == 1)
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = "";
            }
            else if (intElements == 2)
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = arrVar[1];
            }
            else
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = arrVar[1];
                for (int i = 2; i < intElements; i++)
                {
                    arrVariablesAndWarning[1] = arrVariablesAndWarning[1] + ", " + arrVar[i];
                }
            }

            return arrVariablesAndWarning;
        }
        /// <summary>
        /// Uses the same result layout as the range version but skips the lone-literal and
        /// top-level-comma handling. Only the text inside the outermost brackets is examined,
        /// strName always stays the full input, and with no variables both elements stay empty.
        /// </summary>
        private string[] GetVariablesAndWarningForCell(string strTemp, string strType, out string strName, out string strWarning)
        {

            strName = strTemp;

            //take any string within brackets only... we only want to look at variables...
            string strTemp1 = GetStringInBracket(strTemp);

            string[] arrVariablesAndWarning = new string[2];
            arrVariablesAndWarning[0] = "";
            arrVariablesAndWarning[1] = "";

            string strWarning1 = "Hard-coded Reference found";
            strWarning = "";

            //now extract variables from within strings only...
            bool bIsHardCoded;
            string[] arrQuotedVar, arrVar;
            ExtractVariables(strTemp1, out bIsHardCoded, out arrQuotedVar, out arrVar);

            if (bIsHardCoded)
            {
                strWarning = strWarning1;
            }

            //get first two named variables but also store all named variables
            int intElements = arrVar.Length;
            if (intElements == 1)
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = "";
            }
            else if (intElements == 2)
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = arrVar[1];
            }
            else if (intElements > 2)
            {
                arrVariablesAndWarning[0] = arrVar[0];
                arrVariablesAndWarning[1] = arrVar[1];
                for (int i = 2; i < intElements; i++)
                {
                    arrVariablesAndWarning[1] = arrVariablesAndWarning[1] + ", " + arrVar[i];
                }
            }

            return arrVariablesAndWarning;

        }
        /// <summary>
        /// Writes one report row for the first strType call on the line and returns true; a line
        /// containing an empty call such as Range() is skipped and returns false.
        /// </summary>
        private bool RunVBARange(string modName, int linenumber, string strLine, string strType, Excel.Worksheet wsOutRanges, long rowRanges)
        {

            if (strLine.IndexOf(strType + "()") != -1)
                return false;

            //overlap method
            int intPos;


            string strTemp = strLine;


            // Cuts the line down to the text just after the opening bracket of the first matching
            // call.
            intPos = strTemp.IndexOf(strType + "(");
            strTemp = strTemp.Substring(intPos);

            intPos = strTemp.IndexOf("(");
            strTemp = strTemp.Substring(intPos + 1);
            intPos = strTemp.Length;

            // Depth starts at one for the call's own bracket, and the scan stops at the bracket
            // that closes it; for x = Range("A" & i).Value the argument kept is "A" & i.
            int intBalance = 1;

            for (int i = 0; i < strTemp.Length; i++)
            {
                string strAfterBracket = strTemp.Substring(i, 1);

                //get balance of brackets 
                if (strAfterBracket == "(")
                    intBalance++;
                else if (strAfterBracket == ")")
                    intBalance--;

                if (intBalance == 0)
                {
                    intPos = i;
                    break;
                }
            }

            // If no closing bracket balances, intPos holds the length of the text and the whole
            // remaining text is kept.
            strTemp = strTemp.Substring(0, intPos);


            // strTemp is reused as the out name, so column 5 gets the argument text or, for a lone
            // literal, that literal without its quotes.
            string[] arrVariablesAndWarning = GetVariablesAndWarningForRange(strTemp, strType, out strTemp, out string strWarning);


            //shift the first and second variables if necessary
            if (arrVariablesAndWarning[0] == "")
            {
                // Moves the second entry forward when the first is empty, so column 2 is filled
                // before column 6.
                arrVariablesAndWarning[0] = arrVariablesAndWarning[1];
                arrVariablesAndWarning[1] = "";
            }

            // Columns are 1 call type, 2 first variable, 3 module, 4 line number, 5 range text, 6
            // other variables, 7 warning.
            wsOutRanges.Cells[rowRanges, 1].Value = strType;
            wsOutRanges.Cells[rowRanges, 2].Value = arrVariablesAndWarning[0];
            wsOutRanges.Cells[rowRanges, 3].Value = modName;
            wsOutRanges.Cells[rowRanges, 4].Value = linenumber;
            wsOutRanges.Cells[rowRanges, 5].Value = strTemp; 
            wsOutRanges.Cells[rowRanges, 6].Value = arrVariablesAndWarning[1];
            wsOutRanges.Cells[rowRanges, 7].Value = strWarning;

            return true;
        }
        /// <summary>
        /// Returns "ShapeSheet: ShapeName" for the first entry in lstShapeProc whose Procedure
        /// exactly equals the given name, or an empty string when none matches.
        /// </summary>
        private string GetShapeCalls(string strProcName)
        {

            string strReturn = "";
            foreach (ShapeProc shpProc in lstShapeProc)
            {
                if (shpProc.Procedure == strProcName)
                {
                    strReturn = shpProc.ShapeSheet + ": " + shpProc.ShapeName;
                    break;
                }
            }

            return strReturn;
        }


    }
}
