/*
 * Builds, in the shared strCode field, the VBA source that declares a Scripting.Dictionary named
 * from txtName and can then fill it. With the read option, the emitted VBA loops over the typed
 * range when it runs. Otherwise, when wb is set, values are read now from its active sheet and
 * written as literal Add lines. In both cases keys count up from 1, and the bounds, nRowOffset,
 * nColOffset and bIsRow decide which cells are read.
 */
using ValneTec.Utils;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Font = System.Drawing.Font;
using VB = Microsoft.VisualBasic;

namespace ValneTec.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        private void GenerateDictionaryCode()
        {
            string strArrayName = txtName.Text.Trim();
            string strType = cbxValueType.Text.Trim();

            int nLB1 = StringToInt(txtLB1.Text.Trim(), 1);
            int nUB1 = StringToInt(txtUB1.Text.Trim(), 5);
            int nLB2 = StringToInt(txtLB2.Text.Trim(), 1);
            int nUB2 = StringToInt(txtUB2.Text.Trim(), 5);

            int i, j, nKey = 0;

            string strValue, strRange;

            int nIndent = 0;

            // Cleared first so each call replaces the earlier generated code instead of appending
            // to it.
            strCode = "";

            strCode = strCode.AddCode(string.Format("Dim {0} As New Scripting.Dictionary", strArrayName), nIndent);

            if (!this.rbDoNotPopulate.Checked)
            {
                if (this.rbRead.Checked)
                {

                    string strDataRange = txtRange.Text.Trim();

                    strCode = strCode.AddCode("Dim cell As Range", nIndent);
                    strCode = strCode.AddCode("Dim key As Integer", nIndent, 2);

                    strRange = string.Format("Range(\"{0}\")", strDataRange);

                    strCode = strCode.AddCode(string.Format("For Each cell In {0}.Cells", strRange), nIndent);

                    // The += inside the argument raises the indent before the call, so the loop
                    // body is emitted at 4 and the -= below brings Next back to 0.
                    strCode = strCode.AddCode("key = key + 1", nIndent += 4);

                    strCode = strCode.AddCode(string.Format("{0}.Add key, cell.Value", strArrayName), nIndent);

                    strCode = strCode.AddCode("Next Cell", nIndent -= 4);
                }
                else if (wb != null)
                {
                    var v = wb.ActiveSheet;

                    if (v != null && v is Excel.Worksheet)
                    {
                        // This is a worksheet. Keys count up from 1, as in the read loop above.
                        if (cbxDimension.Text.Trim().Substring(0,1) == "1")
                        {
                            // In one dimension the second index stays at nLB2 and only j moves.
                            // For example, with nLB1=1, nUB1=3, nLB2=2 and bIsRow set, row 2,
                            // columns 1 to 3 (each shifted by the offsets) become keys 1, 2 and 3.
                            i = nLB2;

                            for (j = nLB1; j <= nUB1; j++)
                            {
                                if (bIsRow)
                                {
                                    strValue = Convert.ToString(v.Rows[i + nRowOffset].Columns[j + nColOffset].Value);
                                }
                                else
                                {
                                    strValue = Convert.ToString(v.Rows[j + nRowOffset].Columns[i + nColOffset].Value);
                                }

                                string strNType = strType.ToLower();

                                // Numeric VBA types are written bare and every other type is
                                // quoted; slot 2 takes the key, which ++nKey raises before use, so
                                // the first key is 1.
                                string strF = (strNType == "integer" || strNType == "byte"
                                            || strNType == "long" || strNType == "longlong"
                                                 || strNType == "single" || strNType == "double") ? "{0}.Add {2}, {1}" : "{0}.Add {2}, \"{1}\"";

                                strCode = strCode.AddCode(string.Format(strF, strArrayName, strValue, ++nKey), nIndent);
                            }

                        }
                        else
                        {
                            // Rows j run outer and columns i inner, ignoring bIsRow, with keys
                            // continuing across rows: bounds 1..2 by 1..2 give keys 1 to 4 for
                            // (1,1), (1,2), (2,1), (2,2).
                            for (j = nLB1; j <= nUB1; j++)
                            {
                                for (i = nLB2; i <= nUB2; i++)
                                {
                                    strValue = Convert.ToString(v.Rows[j + nRowOffset].Columns[i + nColOffset].Value);
                                    string strNType = strType.ToLower();

                                    string strF = (strNType == "integer" || strNType == "byte"
                                                || strNType == "long" || strNType == "longlong"
                                                     || strNType == "single" || strNType == "double") ? "{0}.Add {2}, {1}" : "{0}.Add {2}, \"{1}\"";

                                    strCode = strCode.AddCode(string.Format(strF, strArrayName, strValue, ++nKey), nIndent);
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
