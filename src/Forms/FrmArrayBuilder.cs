using System;
using System.Linq;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.Forms
{
	public partial class FrmArrayBuilder : Form
	{
		#region Code Generation
		/// <summary>
		/// Rebuilds strCode from scratch on every call, so the generated text always reflects the
		/// current form state and nothing from the previous preview survives.
		/// </summary>
		void GenerateArrayCode()
		{
			// Spaces are removed inside the name, not just trimmed, so "my array" becomes
			// "myArray" and stays a valid macro identifier.
			string strName = txtName.Text.Trim().Replace(" ", "");
			string strType = cbxValueType.Text.Trim();
			string strBounds;
			int nIndentation = 0;

			// Blank or unparsable bounds fall back to 1 To 5, so an empty form still yields a
			// usable declaration.
			int lb1 = StringToInt(txtLB1.Text.Trim(), 1);
			int ub1 = StringToInt(txtUB1.Text.Trim(), 5);
			int lb2 = StringToInt(txtLB2.Text.Trim(), 1);
			int ub2 = StringToInt(txtUB2.Text.Trim(), 5);

			strCode = "";
			// Only the first character of the dimension choice is checked; any text not starting
			// with "1" is treated as two dimensions.
			if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
			{
				//1 dimension
				strBounds = string.Format("{0} To {1}", lb1, ub1);
			}
			else
			{
				//2 dimensions
				strBounds = string.Format("{0} To {1}, {2} To {3}", lb1, ub1, lb2, ub2);
			}

			//Dim code for array
			if (rbStatic.Checked)
			{
				//Static dim
				strCode = StringUtils.AddCode(strCode,
					string.Format("Dim {0}({1}) As {2}",
						strName, strBounds, strType), nIndentation);
			}
			else
			{
				//Dynamic dim
				strCode = StringUtils.AddCode(strCode,
					string.Format("Dim {0}() As {1}",
						strName, cbxValueType.Text.Trim()), nIndentation);
				// A resizable array needs both an empty Dim and a ReDim carrying the bounds; the
				// bounds cannot go on the Dim line.
				strCode = StringUtils.AddCode(strCode,
					string.Format("ReDim {0}({1})",
						strName, strBounds), nIndentation);
			}


			//code to populate array
			if (rbDoNotPopulate.Checked == false)
			{
				//get details
				string strRange = txtRange.Text.Trim();
				if (cbxDimension.Text.Trim().Substring(0, 1) == "1")
				{
					//1 dimension

					if (rbRead.Checked)
					{
						//Read from range
						//Dim cell As Range
						//Dim cellIndex As Integer
						strCode = StringUtils.AddCode(strCode,
							"Dim cell As Range, cellIndex As Integer", nIndentation, 2);

						//For Each cell In Range("A1:A5").Cells
						string strObject = string.Format("Range(\"{0}\")", strRange);
						// The generated loop only counts cells, so it fills the array from index 1
						// upward regardless of the declared lower bound.
						strCode = StringUtils.AddCode(strCode,
							string.Format("For Each cell In {0}.Cells", strObject), nIndentation);

						//cellIndex = cellIndex + 1
						nIndentation += 4;
						strCode = StringUtils.AddCode(strCode,
							"cellIndex = cellIndex + 1", nIndentation);

						//myArray(cellIndex) = cell.Value
						strCode = StringUtils.AddCode(strCode,
							string.Format("{0}(cellIndex) = cell.Value", strName), nIndentation);

						//Next Cell
						nIndentation -= 4;
						strCode = StringUtils.AddCode(strCode,
							"Next Cell", nIndentation);

					}
					else
					{
						//worksheet ref
						if (wb != null)
						{
							// Literal values come from whichever sheet is active when the code is
							// generated; with no workbook or a non-worksheet sheet, no fill lines
							// are produced.
							dynamic wsActive = wb.ActiveSheet;
							// The type check keeps chart sheets out, since they have no Rows or
							// Columns to read.
							if (wsActive != null && wsActive is Microsoft.Office.Interop.Excel.Worksheet)
							{
								//sheet ref
								string strCell;
								// In 1D literal mode the second lower bound is used as a fixed row
								// (row layout) or column (column layout), and the first bounds are
								// stepped along the other axis; both are shifted by the range's
								// offset from A1.
								int c = lb2;
								for (int r = lb1; r <= ub1; r++)
								{
									if (bIsRow)
									{
										//set cell ref
										strCell = Convert.ToString(wsActive.Rows[c + nRowOffset].Columns[r + nColOffset].Value);
									}
									else
									{
										//set cell ref
										strCell = Convert.ToString(wsActive.Rows[r + nRowOffset].Columns[c + nColOffset].Value);
									}

									//code
									string strLineCode;
									// Numeric types are written bare and every other type is
									// quoted, so an empty numeric cell produces "= " with nothing
									// after it.
									if (strType.ToLower() == "integer" || strType.ToLower() == "byte" || strType.ToLower() == "long" || strType.ToLower() == "longlong" || strType.ToLower() == "single" || strType.ToLower() == "double")
									{
										//number value
										strLineCode = "{0}({1}) = {2}";
									}
									else
									{
										//text value
										strLineCode = "{0}({1}) = \"{2}\"";
									}

									strCode = StringUtils.AddCode(strCode,
										string.Format(strLineCode,
											strName, r, strCell), nIndentation);
								}
							}
						}
					}
				}
				else
				{
					//2 dimensions

					if (rbRead.Checked)
					{
						//Read from range
						//Dim row As Range
						//Dim rowIndex As Integer
						strCode = StringUtils.AddCode(strCode,
							"Dim row As Range, rowIndex As Integer", nIndentation);
						//Dim col As Range
						//Dim colIndex As Integer
						strCode = StringUtils.AddCode(strCode,
							"Dim col As Range, colIndex As Integer", nIndentation, 2);

						//For Each row In Range("A1:B5").Rows
						string strObject = string.Format("Range(\"{0}\")", strRange);
						strCode = StringUtils.AddCode(strCode,
							string.Format("For Each row In {0}.Rows", strObject), nIndentation);

						//rowIndex = rowIndex + 1
						nIndentation += 4;
						// Each step writes the counter before using it, so both counters start at
						// 1 on their first pass; the column counter starts again on every row.
						strCode = StringUtils.AddCode(strCode,
							"rowIndex = rowIndex + 1", nIndentation);
						strCode = StringUtils.AddCode(strCode, "colIndex = 0", nIndentation);
						//For Each col In row.Columns
						strCode = StringUtils.AddCode(strCode, "For Each col In row.Columns", 4);
						//colIndex = colIndex + 1
						nIndentation += 4;
						strCode = StringUtils.AddCode(strCode,
							"colIndex = colIndex + 1", nIndentation);

						//myArray(rowIndex, colIndex) = col.Value
						strCode = StringUtils.AddCode(strCode,
							string.Format("{0}(rowIndex, colIndex) = col.Value", strName), nIndentation);

						//Next col
						nIndentation -= 4;
						strCode = StringUtils.AddCode(strCode,
							"Next col", nIndentation);
						//Next row
						nIndentation -= 4;
						strCode = StringUtils.AddCode(strCode,
							"Next row", nIndentation);

					}
					else
					{
						//worksheet ref
						if (wb != null)
						{
							dynamic wsActive = wb.ActiveSheet;
							if (wsActive != null && wsActive is Microsoft.Office.Interop.Excel.Worksheet)
							{
								//sheet ref
								string strCell;
								// Offsets shift array indices to sheet rows and columns; for
								// example, with nRowOffset 2, index 1 reads sheet row 3.
								for (int r = lb1; r <= ub1; r++)
								{
									for (int c = lb2; c <= ub2; c++)
									{
										//set cell ref
										strCell = Convert.ToString(wsActive.Rows[r + nRowOffset].Columns[c + nColOffset].Value);
										//code
										string strLineCode;
										if (strType.ToLower() == "integer" || strType.ToLower() == "byte" || strType.ToLower() == "long" || strType.ToLower() == "longlong" || strType.ToLower() == "single" || strType.ToLower() == "double")
										{
											//number value
											strLineCode = "{0}({1}, {2}) = {3}";
										}
										else
										{
											//text value
											strLineCode = "{0}({1}, {2}) = \"{3}\"";
										}

										strCode = StringUtils.AddCode(strCode,
											string.Format(strLineCode,
												strName, r, c, strCell), nIndentation);
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
