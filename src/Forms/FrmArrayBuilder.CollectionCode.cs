using ValneTec.Utils;
using System;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public partial class FrmArrayBuilder
    {
        private void GenerateCollectionCode()
        {
            var name = txtName.Text.Trim();
            var type = cbxValueType.Text.Trim();
            var lb1 = StringToInt(txtLB1.Text.Trim(), 1);
            var ub1 = StringToInt(txtUB1.Text.Trim(), 5);
            var lb2 = StringToInt(txtLB2.Text.Trim(), 1);
            var ub2 = StringToInt(txtUB2.Text.Trim(), 5);
            int i, j;
            string temp;
            string sCell;
            var iIndent = 0;
            string strTemp;
            strCode = "";

            strCode = ValneTec.Utils.StringUtils.AddCode(strCode, String.Format("Dim {0} As New Collection", name), iIndent, 1);
            if (!rbDoNotPopulate.Checked)
            {
                if (rbRead.Checked)
                {
                    strTemp = txtRange.Text.Trim();
                    strCode = ValneTec.Utils.StringUtils.AddCode(strCode, "Dim cell As Range", iIndent, 2);
                    sCell = string.Format("Range(\"{0}\")", strTemp);
                    strCode = ValneTec.Utils.StringUtils.AddCode(strCode, string.Format("For Each cell In {0}.Cells", sCell), iIndent, 1);
                    strCode = ValneTec.Utils.StringUtils.AddCode(strCode, string.Format("{0}.Add cell.Value", name), iIndent += 4, 1);
                    strCode = ValneTec.Utils.StringUtils.AddCode(strCode, "Next Cell", iIndent -= 4, 1);
                }
                else
                {
                    if (wb != null)
                    {
                        var ws = wb.ActiveSheet;
                        if (ws != null && ws is Microsoft.Office.Interop.Excel.Worksheet)
                        {
                            if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
                            {
                                for (i = lb1; i <= ub1; i++)
                                {
                                    temp = bIsRow ?
                                        Convert.ToString(ws.Rows[lb2 + nRowOffset].Columns[i + nColOffset].Value) :
                                        Convert.ToString(ws.Rows[i + nRowOffset].Columns[lb2 + nColOffset].Value);

                                    var ss = type.ToLower();
                                    var sFormat = ss == "integer" || ss == "byte" || ss == "long" || ss == "longlong" || ss == "single" || ss == "double" ?
                                        "{0}.Add {1}" : "{0}.Add \"{1}\"";
                                    strCode = ValneTec.Utils.StringUtils.AddCode(strCode, String.Format(sFormat, name, temp), iIndent, 1);
                                }
                            }
                            else
                            {
                                for (i = lb1; i <= ub1; i++)
                                {
                                    for (j = lb2; j <= ub2; j++)
                                    {
                                        temp = Convert.ToString(ws.Rows[i + nRowOffset].Columns[j + nColOffset].Value);
                                        var ss = type.ToLower();
                                        var sFormat = ss == "integer" || ss == "byte" || ss == "long" || ss == "longlong" || ss == "single" || ss == "double" ?
                                            "{0}.Add {1}" : "{0}.Add \"{1}\"";
                                        strCode = ValneTec.Utils.StringUtils.AddCode(strCode, String.Format(sFormat, name, temp), iIndent, 1);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
    }
}
