/*
 * Groups static string helpers for Excel automation with three jobs: turning lowercase keywords
 * into option enums, analysing and re-indenting VBA source text, and parsing, validating and
 * generating Excel range references. The keyword lookups share thirteen static dictionaries. Each
 * stays null until its Get method first runs, is then reused, and is discarded by ClearVariables.
 * The VBA helpers classify single lines (block and procedure boundaries, comments, Dim lines,
 * continuations), and IndentCode runs IsProcedureStart, IsProcedureEnd, IsBlockEnd and
 * IsBlockStart over every line to compute that line's indent. The address helpers split the sheet
 * name from the cell part, check column letters and row numbers against worksheet limits, and turn
 * addresses into Range or Sheets code or into lists of cell values through the interop Workbook;
 * smaller helpers cover file-system, email and version checks.
 */
namespace ValneTec.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Mail;
    using System.Text.RegularExpressions;
    using ValneTec.Properties;
    using Microsoft.Office.Interop.Excel;

    public static class StringUtils
    {
        #region private Parameters
        /// <summary>
        /// Each map is created on first use by its matching Get...FromString method and holds only
        /// lowercase keys, because every lookup lowercases its input first. A null field means the
        /// map has not been built yet or was discarded by ClearVariables.
        /// </summary>
        private static Dictionary<String, Enum_Loops> loopMap = null;
        private static Dictionary<String, Enum_Actions_Cell> actionCellMap = null;
        private static Dictionary<String, Enum_Criteria_Item_Cell> criteriaCellMap = null;
        private static Dictionary<String, Enum_Actions_Row> actionRowMap = null;
        private static Dictionary<String, Enum_Actions_Column> actionColumnMap = null;
        private static Dictionary<String, Enum_Criteria_Item_RowsAndColumns> criteriaRowAndColumnMap = null;
        private static Dictionary<String, Enum_Actions_Sheet> actionSheetMap = null;
        private static Dictionary<String, Enum_Actions_Sheet_ForSelectBox> actionSheetSBMap = null;
        private static Dictionary<String, Enum_Criteria_Item_Sheet> criteriaSheetMap = null;
        private static Dictionary<String, Enum_Actions_Workbook> actionWorkbookMap = null;
        private static Dictionary<String, Enum_Criteria_Item_WorkBook> criteriaWorkbookMap = null;
        private static Dictionary<String, Enum_Actions_Shape> actionShapeMap = null;
        private static Dictionary<String, Enum_Criteria_Item_Shape> shapeMap = null;
        #endregion
        /// <summary>
        /// Empties and nulls every cached map so the next lookup rebuilds it from its initializer;
        /// maps that are already null are skipped, so calling this twice in a row has no further
        /// effect.
        /// </summary>
        public static void ClearVariables()
        {
            if (loopMap != null)
            {
                loopMap.Clear();
                loopMap = null;
            }
            if (actionCellMap != null)
            {
                actionCellMap.Clear();
                actionCellMap = null;
            }
            if (criteriaCellMap != null)
            {
                criteriaCellMap.Clear();
                criteriaCellMap = null;
            }
            if (actionRowMap != null)
            {
                actionRowMap.Clear();
                actionRowMap = null;
            }
            if (actionColumnMap != null)
            {
                actionColumnMap.Clear();
                actionColumnMap = null;
            }
            if (criteriaRowAndColumnMap != null)
            {
                criteriaRowAndColumnMap.Clear();
                criteriaRowAndColumnMap = null;
            }
            if (actionSheetMap != null)
            {
                actionSheetMap.Clear();
                actionSheetMap = null;
            }
            if (actionSheetSBMap != null)
            {
                actionSheetSBMap.Clear();
                actionSheetSBMap = null;
            }
            if (criteriaSheetMap != null)
            {
                criteriaSheetMap.Clear();
                criteriaSheetMap = null;
            }
            if (actionWorkbookMap != null)
            {
                actionWorkbookMap.Clear();
                actionWorkbookMap = null;
            }
            if (criteriaWorkbookMap != null)
            {
                criteriaWorkbookMap.Clear();
                criteriaWorkbookMap = null;
            }
            if (actionShapeMap != null)
            {
                actionShapeMap.Clear();
                actionShapeMap = null;
            }
            if (shapeMap != null)
            {
                shapeMap.Clear();
                shapeMap = null;
            }
        }
        /// <summary>
        /// Maps a loop-scope keyword to Enum_Loops after lowercasing it, so "Row", "ROW" and "row"
        /// all give Rows. Any text not in the table, including an empty string, falls back to Cells
        /// rather than failing; a null value throws at ToLower because the extension method
        /// dereferences it.
        /// </summary>
        public static Enum_Loops GetEnumLoopFromString(this string value)
        {
            value = value.ToLower();
            // Built once on the first call and reused afterwards; ClearVariables sets the field
            // back to null so this branch runs again on the next call.
            if (loopMap == null)
            {
                loopMap = new Dictionary<string, Enum_Loops>()
                {
                    {"cell", Enum_Loops.Cells },
                    {"row", Enum_Loops.Rows },
                    {"column", Enum_Loops.Columns },
                    {"sheet", Enum_Loops.Sheets },
                    {"workbook", Enum_Loops.Workbooks },
                    {"shape", Enum_Loops.Shapes }
                };
            }
                if (loopMap.TryGetValue(value, out Enum_Loops result))
                    return result;
                else
                    return Enum_Loops.Cells;
        }

        /// <summary>
        /// Unknown text yields DoNothing rather than an exception. Keys are whole lowercase words,
        /// so "FormulaR1C1Offset" becomes "formular1c1offset" and maps to FormulaR1C1Offset.
        /// </summary>
        public static Enum_Actions_Cell GetEnumActionCellFromString(this string value)
        {
            value = value.ToLower();
            if (actionCellMap == null)
            {
                actionCellMap = new Dictionary<String, Enum_Actions_Cell>()
                {
                    {"clearcontents", Enum_Actions_Cell.ClearContents},
                    {"clear", Enum_Actions_Cell.Clear},
                    {"copypaste", Enum_Actions_Cell.CopyPaste},
                    {"cutpaste", Enum_Actions_Cell.CutPaste},
                    {"highlight", Enum_Actions_Cell.Highlight},
                    {"style", Enum_Actions_Cell.Style },
                    {"value", Enum_Actions_Cell.Value},
                    {"valueoffset", Enum_Actions_Cell.ValueOffset},
                    {"comment", Enum_Actions_Cell.Comment},
                    {"formula", Enum_Actions_Cell.Formula},
                    {"formular1c1", Enum_Actions_Cell.FormulaR1C1},
                    {"formulaoffset", Enum_Actions_Cell.FormulaOffset},
                    {"formular1c1offset", Enum_Actions_Cell.FormulaR1C1Offset},
                    {"rowinsert", Enum_Actions_Cell.RowInsert},
                    {"rowdelete", Enum_Actions_Cell.RowDelete},
                    {"rowhide", Enum_Actions_Cell.RowHide},
                    {"rowunhide",  Enum_Actions_Cell.RowUnhide},
                    {"columninsert", Enum_Actions_Cell.ColumnInsert},
                    {"columndelete", Enum_Actions_Cell.ColumnDelete},
                    {"columnhide", Enum_Actions_Cell.ColumnHide},
                    {"columnunhide", Enum_Actions_Cell.ColumnUnhide}
                };
            }
            if (actionCellMap.TryGetValue(value, out Enum_Actions_Cell action_result))
                return action_result;
            else
                return Enum_Actions_Cell.DoNothing;
        }
        /// <summary>
        /// Unlike the action lookups there is no neutral fallback: anything unmatched becomes
        /// Value, so "Value", "xyz" and "" all give the same result. The short keys "neg", "pos"
        /// and "misspell" map to NegativeNumber, PositiveNumber and MisspelledWords.
        /// </summary>
        public static Enum_Criteria_Item_Cell GetEnumCriteriaCellFromString(this string value)
        {
            value = value.ToLower();
            if (criteriaCellMap == null)
            {
                criteriaCellMap = new Dictionary<String, Enum_Criteria_Item_Cell>()
                {
                    {"value", Enum_Criteria_Item_Cell.Value},
                    {"odd", Enum_Criteria_Item_Cell.Odd},
                    {"even", Enum_Criteria_Item_Cell.Even},
                    {"nth", Enum_Criteria_Item_Cell.nth},
                    {"hidden", Enum_Criteria_Item_Cell.Hidden},
                    {"visible", Enum_Criteria_Item_Cell.Visible},
                    {"style", Enum_Criteria_Item_Cell.Style},
                    {"comment", Enum_Criteria_Item_Cell.Comment},
                    {"number", Enum_Criteria_Item_Cell.Number},
                    {"date", Enum_Criteria_Item_Cell.Date},
                    {"text", Enum_Criteria_Item_Cell.Text},
                    {"errors", Enum_Criteria_Item_Cell.Errors},
                    {"dups", Enum_Criteria_Item_Cell.Dups},
                    {"neg", Enum_Criteria_Item_Cell.NegativeNumber },
                    {"pos", Enum_Criteria_Item_Cell.PositiveNumber },
                    {"misspell",Enum_Criteria_Item_Cell.MisspelledWords}

                  };
            }

            if (criteriaCellMap.TryGetValue(value, out Enum_Criteria_Item_Cell criteria_result))
                return criteria_result;
            else
                return Enum_Criteria_Item_Cell.Value;
        }
        /// <summary>
        /// Ten row actions; the column lookup below uses the same ten keywords, and an unknown word
        /// gives DoNothing in both.
        /// </summary>
        public static Enum_Actions_Row GetEnumActionRowFromString(this string value)
        {
            value = value.ToLower();
            if (actionRowMap == null)
            {
                actionRowMap = new Dictionary<String, Enum_Actions_Row>()
                {
                    {"delete" , Enum_Actions_Row.Delete},
                    {"insert",Enum_Actions_Row.Insert },
                    {"hide",Enum_Actions_Row.Hide },
                    {"unhide",Enum_Actions_Row.Unhide },
                    {"clear",Enum_Actions_Row.Clear },
                    {"highlight",Enum_Actions_Row.Highlight },
                    {"autofit",Enum_Actions_Row.AutoFit },
                    {"resize",Enum_Actions_Row.Resize },
                    {"copypaste",Enum_Actions_Row.CopyPaste },
                    {"cutpaste",Enum_Actions_Row.CutPaste }

                  };
            }
            if (actionRowMap.TryGetValue(value, out Enum_Actions_Row result))
                return result;
            else
                return Enum_Actions_Row.DoNothing;
        }
        /// <summary>
        /// Same keywords as the row lookup, mapped into Enum_Actions_Column, with DoNothing for
        /// anything else.
        /// </summary>
        public static Enum_Actions_Column GetEnumActionColumnFromString(this string value)
        {
            value = value.ToLower();
            if (actionColumnMap == null)
            {
                actionColumnMap = new Dictionary<String, Enum_Actions_Column>()
                {
                    {"delete" , Enum_Actions_Column.Delete},
                    {"insert",Enum_Actions_Column.Insert },
                    {"hide",Enum_Actions_Column.Hide },
                    {"unhide",Enum_Actions_Column.Unhide },
                    {"clear",Enum_Actions_Column.Clear },
                    {"highlight",Enum_Actions_Column.Highlight },
                    {"autofit",Enum_Actions_Column.AutoFit },
                    {"resize",Enum_Actions_Column.Resize },
                    {"copypaste",Enum_Actions_Column.CopyPaste },
                    {"cutpaste",Enum_Actions_Column.CutPaste }

                  };
            }
            if (actionColumnMap.TryGetValue(value, out Enum_Actions_Column result))
                return result;
            else
                return Enum_Actions_Column.DoNothing;
        }
        /// <summary>
        /// Criteria shared by rows and columns. "blank" exists here but not in the cell table, and
        /// unmatched text defaults to Value, as it does for cells.
        /// </summary>
        public static Enum_Criteria_Item_RowsAndColumns GetEnumCriteriaRowAndColumnFromString(this string value)
        {
            value = value.ToLower();
            if (criteriaRowAndColumnMap == null)
            {
                criteriaRowAndColumnMap = new Dictionary<String, Enum_Criteria_Item_RowsAndColumns>()
                {
                    {"value", Enum_Criteria_Item_RowsAndColumns.Value},
                    {"blank", Enum_Criteria_Item_RowsAndColumns.Blank},
                    {"odd", Enum_Criteria_Item_RowsAndColumns.Odd},
                    {"even", Enum_Criteria_Item_RowsAndColumns.Even},
                    {"nth", Enum_Criteria_Item_RowsAndColumns.nth},
                    {"hidden", Enum_Criteria_Item_RowsAndColumns.Hidden},
                    {"visible", Enum_Criteria_Item_RowsAndColumns.Visible}
                  };
            }
            if (criteriaRowAndColumnMap.TryGetValue(value, out Enum_Criteria_Item_RowsAndColumns criteria_result))
                return criteria_result;
            else
                return Enum_Criteria_Item_RowsAndColumns.Value;
        }
        /// <summary>
        /// Sixteen sheet actions; unmatched text gives DoNothing. The key "saveasownxlsxemail" maps
        /// to the member spelled SaveASOwnXLSXEmail.
        /// </summary>
        public static Enum_Actions_Sheet GetEnumActionSheetFromString(this string value)
        {
            value = value.ToLower();
            if (actionSheetMap == null)
            {
                actionSheetMap = new Dictionary<String, Enum_Actions_Sheet>()
                {
                    {"delete" , Enum_Actions_Sheet.Delete},
                    {"protect", Enum_Actions_Sheet.Protect},
                    {"unprotect", Enum_Actions_Sheet.Unprotect},
                    {"unhide", Enum_Actions_Sheet.Unhide},
                    {"hide", Enum_Actions_Sheet.Hide},
                    {"veryhidden", Enum_Actions_Sheet.VeryHidden },
                    {"rename", Enum_Actions_Sheet.Rename},
                    {"move", Enum_Actions_Sheet.Move},
                    {"copy", Enum_Actions_Sheet.Copy},
                    {"saveaspdf", Enum_Actions_Sheet.SaveAsPDF},
                    {"saveaspdfandemail", Enum_Actions_Sheet.SaveAsPDFandEmail},
                    {"saveasownxlsx", Enum_Actions_Sheet.SaveAsOwnXLSX},
                    {"saveasownxlsxemail", Enum_Actions_Sheet.SaveASOwnXLSXEmail},
                    {"freezepanes", Enum_Actions_Sheet.FreezePanes},
                    {"unfreezepanes", Enum_Actions_Sheet.UnFreezePanes },
                    {"activate", Enum_Actions_Sheet.Activate }



                  };
            }
            if (actionSheetMap.TryGetValue(value, out Enum_Actions_Sheet result))
                return result;
            else
                return Enum_Actions_Sheet.DoNothing;
        }

        /// <summary>
        /// Variant of the sheet table for Enum_Actions_Sheet_ForSelectBox. It has no rename, move
        /// or copy entries, and the keyword "activate" maps to Open rather than to a member named
        /// Activate.
        /// </summary>
        public static Enum_Actions_Sheet_ForSelectBox GetEnumActionSheetSBFromString(this string value)
        {
            value = value.ToLower();
            if (actionSheetSBMap == null)
            {
                actionSheetSBMap = new Dictionary<String, Enum_Actions_Sheet_ForSelectBox>()
                {
                    {"delete" , Enum_Actions_Sheet_ForSelectBox.Delete},
                    {"protect", Enum_Actions_Sheet_ForSelectBox.Protect},
                    {"unprotect", Enum_Actions_Sheet_ForSelectBox.Unprotect},
                    {"unhide", Enum_Actions_Sheet_ForSelectBox.Unhide},
                    {"hide", Enum_Actions_Sheet_ForSelectBox.Hide},
                    {"veryhidden", Enum_Actions_Sheet_ForSelectBox.VeryHidden },
                    {"saveaspdf", Enum_Actions_Sheet_ForSelectBox.SaveAsPDF},
                    {"saveaspdfandemail", Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail},
                    {"saveasownxlsx", Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX},
                    {"saveasownxlsxemail", Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail},
                    {"freezepanes", Enum_Actions_Sheet_ForSelectBox.FreezePanes},
                    {"unfreezepanes", Enum_Actions_Sheet_ForSelectBox.UnFreezePanes },
                    {"activate", Enum_Actions_Sheet_ForSelectBox.Open }



                  };
            }
            if (actionSheetSBMap.TryGetValue(value, out Enum_Actions_Sheet_ForSelectBox result))
                return result;
            else
                return Enum_Actions_Sheet_ForSelectBox.DoNothing;
        }
        /// <summary>
        /// Sheet selection criteria. "exactive" is the key for AllExceptActive, and unmatched text
        /// falls back to SheetByName.
        /// </summary>
        public static Enum_Criteria_Item_Sheet GetEnumCriteriaSheetFromString(this string value)
        {
            value = value.ToLower();
            if (criteriaSheetMap == null)
            {
                criteriaSheetMap = new Dictionary<String, Enum_Criteria_Item_Sheet>()
                {
                    {"name", Enum_Criteria_Item_Sheet.SheetByName},
                    {"pos", Enum_Criteria_Item_Sheet.SheetByPosition},
                    {"all", Enum_Criteria_Item_Sheet.AllSheets},
                    {"exactive", Enum_Criteria_Item_Sheet.AllExceptActive},
                    {"empty", Enum_Criteria_Item_Sheet.EmptySheets},
                    {"nonempty", Enum_Criteria_Item_Sheet.NonEmptySheets}
                  };
            }
            if (criteriaSheetMap.TryGetValue(value, out Enum_Criteria_Item_Sheet criteria_result))
                return criteria_result;
            else
                return Enum_Criteria_Item_Sheet.SheetByName;
        }

        /// <summary>
        /// Workbook action keywords do not all echo the member names: "email" gives SaveAndEmail,
        /// "closesave" gives CloseWithSaving and "close" gives CloseWithoutSaving. Unmatched text
        /// gives DoNothing.
        /// </summary>
        public static Enum_Actions_Workbook GetEnumActionWorkbookFromString(this string value)
        {
            value = value.ToLower();
            if (actionWorkbookMap == null)
            {
                actionWorkbookMap = new Dictionary<String, Enum_Actions_Workbook>()
                {
                    {"save" , Enum_Actions_Workbook.Save},
                    {"saveaspdf" , Enum_Actions_Workbook.SaveAsPDF },
                    {"saveaspdfandemail" , Enum_Actions_Workbook.SaveAsPDFandEmail },
                    {"email" , Enum_Actions_Workbook.SaveAndEmail },
                    {"mergesheetsthisworkbook" , Enum_Actions_Workbook.MergeSheetsToThisWorkbook },
                    {"mergesheetsactiveworkbook" , Enum_Actions_Workbook.MergeSheetsToActiveWorkbook },
                    {"closesave" , Enum_Actions_Workbook.CloseWithSaving },
                    {"close" , Enum_Actions_Workbook.CloseWithoutSaving }
                  };
            }
            if (actionWorkbookMap.TryGetValue(value, out Enum_Actions_Workbook result))
                return result;
            else
                return Enum_Actions_Workbook.DoNothing;
        }
        /// <summary>
        /// Workbook criteria; unmatched text falls back to Name, the same member that the "name"
        /// keyword gives.
        /// </summary>
        public static Enum_Criteria_Item_WorkBook GetEnumCriteriaWorkbookFromString(this string value)
        {
            value = value.ToLower();
            if (criteriaWorkbookMap == null)
            {
                criteriaWorkbookMap = new Dictionary<String, Enum_Criteria_Item_WorkBook>()
                {
                    {"name", Enum_Criteria_Item_WorkBook.Name },
                    {"all", Enum_Criteria_Item_WorkBook.AllWorkbook },
                    {"allexceptthis", Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook},
                    {"allexceptactive", Enum_Criteria_Item_WorkBook.AllExceptActiveWorkbook},
                  };
            }
            if (criteriaWorkbookMap.TryGetValue(value, out Enum_Criteria_Item_WorkBook result))
                return result;
            else
                return Enum_Criteria_Item_WorkBook.Name;
        }
        /// <summary>
        /// Shape actions; "copypaste" maps to CopyAndPaste, and unmatched text gives DoNothing.
        /// </summary>
        public static Enum_Actions_Shape GetEnumActionShapeFromString(this string value)
        {
            value = value.ToLower();
            if (actionShapeMap == null)
            {
                actionShapeMap = new Dictionary<String, Enum_Actions_Shape>()
                {
                    {"delete",  Enum_Actions_Shape.Delete },
                    {"rename",  Enum_Actions_Shape.Rename },
                    {"show",  Enum_Actions_Shape.Show },
                    {"hide",  Enum_Actions_Shape.Hide },
                    {"copypaste",  Enum_Actions_Shape.CopyAndPaste },
                    {"scale",  Enum_Actions_Shape.Scale }
                  };
            }
            if (actionShapeMap.TryGetValue(value, out Enum_Actions_Shape result))
                return result;
            else
                return Enum_Actions_Shape.DoNothing;
        }
        /// <summary>
        /// The cache for this lookup is the field named shapeMap. Unmatched text falls back to
        /// Name.
        /// </summary>
        public static Enum_Criteria_Item_Shape GetEnumCriteriaShapeFromString(this string value)
        {
            value = value.ToLower();
            if (shapeMap == null)
            {
                shapeMap = new Dictionary<String, Enum_Criteria_Item_Shape>()
                {
                    {"name",  Enum_Criteria_Item_Shape.Name },
                    {"type",  Enum_Criteria_Item_Shape.Type },
                    {"allactivesheet",  Enum_Criteria_Item_Shape.AllOnActiveSheet },
                    {"allworkbook",  Enum_Criteria_Item_Shape.AllInWorkbook }

                  };
            }
            if (shapeMap.TryGetValue(value, out Enum_Criteria_Item_Shape result))
                return result;
            else
                return Enum_Criteria_Item_Shape.Name;
        }
        /// <summary>
        /// Wraps value in double quotes for use as a string literal in generated code, so abc
        /// becomes "abc" and an empty string becomes two quote characters. Quotes already inside
        /// value are left as they are. A null value takes the else branch and also yields two quote
        /// characters, because concatenating null adds nothing.
        /// </summary>
        public static string PutQuote(this string value)
        {
            if (value == "")
                return "\"\"";
            else
            {
                value = "\"" + value + "\"";
                return value;
            }
        }
        /// <summary>
        /// Builds count newline sequences by repeated concatenation. A count of zero or less
        /// returns an empty string, which AddCode relies on when useNewLine is false.
        /// </summary>
        public static string LineSpace(int count = 1)
        {
            string value = "";

            while (count > 0)
            {
                value = value + Environment.NewLine;
                count--;
            }
            return value;
        }

        /// <summary>
        /// Same loop as LineSpace but with single spaces; the default of 4 matches AddCode's
        /// default spacing and IndentCode's default tab width.
        /// </summary>
        public static string Space(int count = 4)
        {
            string value = "";

            while (count > 0)
            {
                value = value + " ";
                count--;
            }
            return value;
        }

        /// <summary>
        /// Appends one generated code line: code1, then spacecount spaces, then code2, then
        /// linespace newlines, or none when useNewLine is false. For example "".AddCode("Dim x", 8)
        /// gives eight spaces, "Dim x" and one Environment.NewLine, so chained calls build a block
        /// line by line.
        /// </summary>
        public static string AddCode(this string code1, string code2, int spacecount = 4, int linespace = 1, bool useNewLine = true)
        {
            return code1 + StringUtils.Space(spacecount) + code2 + StringUtils.LineSpace(useNewLine ? linespace : 0);
        }

        /// <summary>
        /// A "\r\n" pair counts as one break and a lone "\r" is not a break. Empty entries are
        /// kept, so "a\r\n" gives two elements, the last one empty.
        /// </summary>
        public static string[] GetLines(this string value)
        {
            return value.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Splits on "\n" only, so lines from Windows text keep their trailing "\r"; the blank test
        /// trims it away, but the returned lines still carry it. Blank or whitespace-only lines are
        /// dropped from the end only: "a\n\nb\n \n" gives a, an empty line and b. All-blank input
        /// gives an empty array.
        /// </summary>
        public static string[] GetLinesWithRemoveingExceedLines(string value)
        {
            string[] paragraph_lines = value.Split(new String[] { "\n" }, StringSplitOptions.None);
            List<string> arr_lines = new List<string>(paragraph_lines);
            while (arr_lines.Count > 0)
            {
                string line_str = arr_lines[arr_lines.Count - 1];
                line_str = line_str.Trim();
                if (line_str == "")
                    arr_lines.RemoveAt(arr_lines.Count - 1);
                else
                    break;
            }
            return arr_lines.ToArray();
        }

        /// <summary>
        /// Decides whether a VBA line opens a block that indents the lines after it, with the first
        /// word choosing the rule. bSelectCase is set only for a Select line, and IndentCode reads
        /// it on the next line. bAutoIndentOfAllLines affects only Sub and Function headers that
        /// begin with Private, Public or Friend.
        /// </summary>
        public static bool IsBlockStart(
            String strLine,
            bool bAutoIndentOfAllLines,
            out bool bSelectCase
            )
        {
            strLine = strLine.Trim();
            bSelectCase = false;
            bool start = false;

            // Index of the first space, or the line length when there is none, so the keyword is
            // the first word exactly as written; the matching below is case-sensitive.
            int keywrd = strLine.IndexOf(" ");
            if (keywrd < 0)
                keywrd = strLine.Length;
            string keyword = strLine.Substring(0, keywrd);

            switch (keyword)
            {
                // A Do line opens a loop unless the statement also ends with " Loop" on the same
                // line. Lines shorter than five characters, such as a bare "Do", skip the tail
                // check and count as starts.
                case "Do":
                    start = true;
                    keyword = strLine.Trim();
                    keyword = keyword.Length >= 5 ? keyword.Substring(keyword.Length - 5, 5).ToLower() : keyword.ToLower();
                    if (keyword == " loop")
                        start = false;  // this is the end
                    break;
                // Same one-line loop test as Do. The keyword itself has five characters, so taking
                // the last five characters cannot run past the start of the line.
                case "While":
                    start = true;
                    keyword = strLine.Trim();
                    keyword = keyword.Substring(keyword.Length - 5, 5).ToLower();
                    if (keyword == " loop")
                        start = false;  // this is the end
                    break;
                case "For":
                case "With":
                case "Case":
                case "Else":
                case "Else:":
                case "#Else":
                case "#Else:":
                case "Sub":
                case "Function":
                case "Property":
                case "Enum":
                case "Type":
                    start = true;
                    break;
                // Select opens a block and also reports through bSelectCase. IndentCode uses this
                // so the first Case after it is not dedented, which leaves Case lines one level in
                // and their bodies two levels in.
                case "Select":
                    start = true;
                    bSelectCase = true;
                    break;
                // If-style lines open a block only when they end with " Then", so "If x Then y =
                // 1" returns false. For "If x Then", the length is 9 and " Then" is at index 4,
                // and 4 + 5 = 9, so start is true. With a trailing comment, the text before the
                // character preceding the apostrophe is trimmed and tested instead.
                case "If":
                case "#If":
                case "ElseIf":
                case "#ElseIf":
                    keywrd = strLine.IndexOf("'");
                    if (keywrd == -1)
                        start = (strLine.Length == strLine.IndexOf(" Then") + 5);
                    else
                    {
                        keyword = strLine.Substring(0, keywrd - 1).Trim();
                        start = (keyword.Length == keyword.IndexOf(" Then") + 5);
                    }
                    break;
                // For headers that begin with a modifier, the second word is read after skipping
                // an optional " Static ". In "Private Static Function F()" the space after Static
                // is at index 14, so the word read is "Function". A header with no space after the
                // second word, such as "Public Sub", breaks out with start false.
                case "Private":
                case "Public":
                case "Friend":
                    keywrd = strLine.IndexOf(" Static ");
                    if (keywrd != -1)
                        keywrd = strLine.IndexOf(" ", keywrd + 7);
                    else
                        keywrd = strLine.IndexOf(" ");

                    int nAnotherSpace = strLine.IndexOf(" ", keywrd + 1);
                    if (nAnotherSpace == -1)
                        break;
                    switch (strLine.Substring(keywrd + 1, nAnotherSpace - keywrd - 1))
                    {
                        case "Sub":
                        case "Function":
                            // Sub and Function headers that begin with a modifier indent their
                            // bodies only when bAutoIndentOfAllLines is true, whereas a bare Sub
                            // or Function line always does.
                            start = bAutoIndentOfAllLines;
                            break;
                        case "Property":
                        case "Enum":
                        case "Type":
                            start = true;
                            break;
                    }
                    break;
                // For any other first word, the text after the last apostrophe is cut off, and the
                // line opens a block if its last word is Then. This catches the closing line of a
                // continued If, such as "b Then" after "If a And _".
                default:
                    keywrd = strLine.LastIndexOf("'");
                    if (keywrd != -1)
                        strLine = strLine.Substring(0, keywrd).Trim();
                    keywrd = strLine.LastIndexOf(" ");
                    if (keywrd != -1)
                        keyword = strLine.Substring(keywrd + 1);
                    if (keyword == "Then")
                        start = true;
                    break;
            }
            return start;
        }

        /// <summary>
        /// Decides whether a VBA line closes a block, so that the line and those after it move one
        /// level out. Else, ElseIf and Case count as both ends and starts, so they sit one level
        /// out from their bodies. bEndSelect is set for End Select so that a caller can also remove
        /// the level that Case added.
        /// </summary>
        public static bool IsBlockEnd(String strLine, bool bAutoIndentOfAllLines, out bool bEndSelect)
        {
            strLine = strLine.Trim();
            bEndSelect = false;
            bool end = false;
            if (strLine == "End If" || strLine == "#End If")
            {
                bEndSelect = false;
                return true;
            }

            int endoffirstword = strLine.IndexOf(" ");
            if (endoffirstword == -1)
                endoffirstword = strLine.Length;

            switch (strLine.Substring(0, endoffirstword))
            {
                case "Next":
                case "Loop":
                case "Wend":
                case "Case":
                case "Else":
                case "#Else":
                case "Else:":
                case "#Else:":
                case "ElseIf":
                case "#ElseIf":
                case "End If":
                case "#End If":
                    end = true;
                    break;
                case "End Select":
                    end = true;
                    bEndSelect = true;
                    break;
                // For lines that start with End, a bare "End" statement of length 3 is not a block
                // end, while "End Sub", "End With" and similar lines are. The ten-character prefix
                // test sets bEndSelect for "End Select", including when a comment follows it.
                case "End":
                    end = (strLine.Length > 3);
                    if (strLine.Length > 9 && strLine.Substring(0, 10) == "End Select")
                        bEndSelect = true;
                    break;
            }
            return end;
        }

        /// <summary>
        /// Reports whether a line begins a Sub, Function, Property, Enum or Type, with or without
        /// Private, Public or Friend and an optional Static, and returns that word in procType;
        /// "Public Property Get X()" gives "Property". The line is not trimmed here, so leading
        /// spaces make the first word empty and the result false; IndentCode trims lines before
        /// calling.
        /// </summary>
        public static bool IsProcedureStart(
            String strLine,
            out String procType
            )
        {

            bool bStart = false;
            procType = "";

            int endoffirstword = strLine.IndexOf(" ");
            if (endoffirstword < 0)
                endoffirstword = strLine.Length;

            switch (strLine.Substring(0, endoffirstword))
            {
                case "Sub":
                case "Function":
                case "Property":
                case "Enum":
                case "Type":
                    procType = strLine.Substring(0, endoffirstword);
                    bStart = true;
                    break;
                case "Private":
                case "Public":
                case "Friend":
                    // Same second-word lookup as in IsBlockStart. A header with nothing after the
                    // second word, such as "Public Sub", is not counted.
                    endoffirstword = strLine.IndexOf(" Static ");
                    if (endoffirstword != -1)
                        endoffirstword = strLine.IndexOf(" ", endoffirstword + 7);
                    else
                        endoffirstword = strLine.IndexOf(" ");
                    int endofsecondword = strLine.IndexOf(" ", endoffirstword + 1);
                    if (endofsecondword == -1)
                        break;
                    switch (strLine.Substring(endoffirstword + 1, endofsecondword - endoffirstword - 1))
                    {
                        case "Sub":
                        case "Function":
                        case "Property":
                        case "Enum":
                        case "Type":
                            procType = strLine.Substring(endoffirstword + 1, endofsecondword - endoffirstword - 1);
                            bStart = true;
                            break;
                    }
                    break;
            }
            return bStart;
        }

        /// <summary>
        /// Recognises "End Sub", "End Function", "End Property", "End Enum" and "End Type" and
        /// returns the second word in procType. Everything after the first space must equal that
        /// word exactly, so trailing text such as a comment makes the result false, and a bare
        /// "End" matches nothing.
        /// </summary>
        public static bool IsProcedureEnd(String strLine, out String procType)
        {
            bool bEnd = false;
            procType = "";

            int endOfFirstWord = strLine.IndexOf(" ");
            if (endOfFirstWord == -1)
                endOfFirstWord = strLine.Length;
            switch (strLine.Substring(0, endOfFirstWord))
            {
                case "End":
                    endOfFirstWord = strLine.IndexOf(" ");
                    String strType = strLine.Substring(endOfFirstWord + 1);
                    switch (strType)
                    {
                        case "Sub":
                        case "Function":
                        case "Property":
                        case "Enum":
                        case "Type":
                            procType = strType;
                            bEnd = true;
                            break;
                    }
                    break;
            }
            return bEnd;
        }

        /// <summary>
        /// Returns the index of the first apostrophe outside string literals, or -1 when there is
        /// none. Inside and outside are told apart by the parity of the double quotes seen so far.
        /// In x = "it's" 'c the first apostrophe follows one quote (odd) and is skipped, and the
        /// second is returned.
        /// </summary>
        public static int GetCommentPosition(string strLine)
        {
            int quotes = 0;
            for (int i = 0; i < strLine.Length; i++)
            {
                string chr = strLine.Substring(i, 1);
                if (chr == "\"")
                    quotes += 1;
                if (quotes % 2 == 0)     // not inside a quote
                {
                    if (chr == "'")
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// True whenever the line has a comment outside quotes, whether the comment fills the whole
        /// line or follows code.
        /// </summary>
        public static Boolean IsCommentLine(string strLine)
        {
            int pos = GetCommentPosition(strLine);
            if (pos == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True only when, after trimming, an apostrophe appears after the first character, that
        /// is, with code before it. A line that starts with an apostrophe gives index 0 and returns
        /// false. Unlike GetCommentPosition, this does not look at quotes.
        /// </summary>
        public static Boolean IsEndOfLineComment(string strLine)
        {
            strLine = strLine.Trim();
            int pos = strLine.IndexOf("\'");
            if (pos != 0 && pos > 0)
                return true;    // comment found
            return false;
        }

        public static Boolean IsEmptyLine(string strLine)
        {
            strLine = strLine.Trim();
            if (strLine == "")
                return true;    // empty
            return false;
        }

        /// <summary>
        /// Treats any line containing " as " in any letter case as a declaration. That includes
        /// Dim, Private and Public declarations and also headers such as Function F() As Long.
        /// </summary>
        public static Boolean IsDimLine(string strLine)
        {
            strLine = strLine.Trim();
            strLine = strLine.ToLower();
            if (strLine.IndexOf(" as ") != -1)
                return true;    // Dim xxx As xxx line
            return false;
        }

        /// <summary>
        /// A continued line ends with a space and an underscore. The length check needs at least
        /// three characters, so a line that trims to "_" is not counted.
        /// </summary>
        public static bool IsContinuatedLine(string strLine)
        {
            strLine = strLine.Trim();
            if (strLine.Length > 2 && strLine.Substring(strLine.Length - 2, 2) == " _")
                return true;    // continuated line
            return false;
        }

        /// <summary>
        /// Computes where continuation lines should line up from the first space of the trimmed
        /// line: the space's index plus 3 if "=" follows it, otherwise plus 2. For "x = a _" the
        /// space at 1 is followed by "=", giving 4; for "Call F(a, _" the space is at 4, giving 6.
        /// </summary>
        public static int GetContinuatedStartCol(string strLine)
        {
            strLine = strLine.Trim();
            int posFirstSpace = strLine.IndexOf(" ");
            if (strLine.Substring(posFirstSpace + 1, 1) == "=")
                return posFirstSpace + 3;

            return posFirstSpace + 2;
        }

        /// <summary>
        /// Returns 2 when the trimmed line starts with &amp;, +, * or / followed by a space,
        /// otherwise 0. Lines shorter than two characters return 0.
        /// </summary>
        public static int GetOperatorOffset(string strLine)
        {
            strLine = strLine.Trim();
            if (strLine.Length > 1)
            {
                string str = strLine.Substring(0, 2);
                if (str == "& " || str == "+ " || str == "* " || str == "/ ")
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// Pads the variable part of a declaration so its As keyword starts at a common column.
        /// posAs is moved onto the A of As, and the part before it loses trailing spaces. Then
        /// nAlignDimsLength minus indent minus that part's length spaces are added, never fewer
        /// than one: "Dim i As Long" with indent 4 and length 20 gives "Dim i", 11 spaces and "As
        /// Long". Leading spaces in strLine are kept and counted, and a line without " as " is
        /// returned unchanged.
        /// </summary>
        public static string GetLineOfAlignDim(string strLine, int indent, int nAlignDimsLength)
        {
            // Get offset of "As"
            Int32 posAs = strLine.ToLower().IndexOf(" as ");
            if (posAs == -1)
                return strLine;
            posAs++;
            String strVar = strLine.Substring(0, posAs);
            String strDim = strLine.Substring(posAs);


            strVar = strVar.TrimEnd();
            Int32 s = nAlignDimsLength - indent - strVar.Length;
            if (s <= 0)
                s = 1;
            strVar = strVar + String.Concat(Enumerable.Repeat(" ", s));
            return strVar + strDim;
        }

        /// <summary>
        /// Rebuilds a line as code, padding and comment, dropping the line's own indentation
        /// because the code part is trimmed. Styles 0, 1 and 2 put 1, 6 or 8 spaces before the
        /// comment, and any unlisted style leaves 2. Style 3 pads so the apostrophe lands at
        /// aligncolumn, counting indent: indent 4, code "x = 1" of 5 characters and aligncolumn 40
        /// give 31 spaces, while code that already reaches column 40 gets one space.
        /// </summary>
        public static string GetLineOfCommentAdjust(
                string strLine,
                int indent,
                int style,
                int aligncolumn
            )
        {
            // Get position of first "'" not in quotation marks
            int commentpos = GetCommentPosition(strLine);
            if (commentpos == -1)
                return strLine;
            // For a whole-line comment commentpos is 0, so strCode is empty and the result is only
            // the padding followed by the comment.
            String strCode = strLine.Substring(0, commentpos).Trim();
            String strComment = strLine.Substring(commentpos);
            int nSlashOffset = 2;
            switch (style)
            {
                case 0:                 // one space
                    nSlashOffset = 1;
                    break;
                case 1:                 // space to 6
                    nSlashOffset = 6;
                    break;
                case 2:                 // space to 8
                    nSlashOffset = 8;
                    break;
                case 3:                 // specific column
                    int currentOffset = indent + strCode.Length;
                    if (currentOffset >= aligncolumn)
                        nSlashOffset = 1;   // add just one space
                    else
                        nSlashOffset = aligncolumn - currentOffset;
                    break;
            }

            return strCode.Trim() + StringUtils.Space(nSlashOffset) + strComment.Trim();
        }

        /// <summary>
        /// Uses double.TryParse with the current culture and its default number styles. Surrounding
        /// whitespace, a sign, the culture's decimal separator and an exponent such as "1e3" are
        /// therefore accepted, and null or empty text returns false.
        /// </summary>
        public static bool IsNumeric(this string value)
        {
            if (double.TryParse(value, out double result))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the text after the first case-sensitive "GoTo " in the trimmed line, with one
        /// trailing colon removed. "On Error GoTo ErrHandler" gives "ErrHandler" and "On Error GoTo
        /// 0" gives "0"; lines without "GoTo " return an empty string.
        /// </summary>
        public static string ExtractGoToLabel(String strLine)
        {
            String label = "";
            String strCode = strLine.Trim();
            Int32 posGT = strCode.IndexOf("GoTo ");
            if (posGT == -1)
                return label;
            label = strCode.Substring(posGT + 5);
            if (label.Substring(label.Length - 1) == ":")
                label = label.Substring(0, label.Length - 1);
            return label;
        }

        /// <summary>
        /// Returns the text before the first colon when IsLabelString accepts it, otherwise an
        /// empty string. "Retry:" gives "Retry", while "x = 1: y = 2" gives an empty string because
        /// the regex match "x" is not the whole of "x = 1".
        /// </summary>
        public static string ExtractLabel(String strLine)
        {
            String label = "";
            String strCode = strLine.Trim();
            Int32 posC = strCode.IndexOf(":");
            if (posC == -1)
                return label;
            label = strCode.Substring(0, posC);

            return IsLabelString(label) ? label : "";
        }

        /// <summary>
        /// Any numeric string is accepted first. Otherwise the first regex match must be the whole
        /// string, which excludes spaces. A candidate that starts with a digit must also parse as
        /// an Int32 and print back identically; "1abc" cannot parse, so it is rejected.
        /// </summary>
        public static Boolean IsLabelString(String strLabel)
        {
            if (IsNumeric(strLabel))
                return true;
            Regex r = new Regex(@"\w([a-zA-z0-9]*)?", RegexOptions.IgnoreCase);
            Match m = r.Match(strLabel);
            Boolean bFound = (m.Value == strLabel);
            if (bFound)
            {
                if (IsNumeric(strLabel.Substring(0, 1)))
                {
                    Int32 tempNumeric;
                    bool bRet = Int32.TryParse(strLabel, out tempNumeric);
                    if (bRet)
                        bFound = (tempNumeric.ToString() == strLabel);
                    else
                        bFound = false;
                }
            }
            return bFound;
        }

        // ' Returns code after the last line of code, trimming off trailing
        // ' empty lines. This is useful if you just want to add executable
        // ' lines of code to some existing procedure that ends with Exit Sub,
        // ' End Sub, and embedded comments. You can insert your lines of code after
        // ' the last executable line.
        public static string RemoveLastEmptyLines(String strCode)
        {
            String output = "";
            string[] lineArray = GetLines(strCode);
            // ' Start on last line and work backwards so long as lines are empty
            bool bSawCodeLine;
            bSawCodeLine = false;
            // Scans from the last line backwards. Once a non-blank line has been seen, every
            // earlier line, blank or not, is prepended, so only trailing blank lines vanish and
            // the rest is rejoined with Environment.NewLine. All-blank input returns an empty
            // string.
            for (int i = (lineArray.Length - 1); i >= 0; i += -1)
            {
                String strLine = lineArray[i];
                if (!bSawCodeLine && strLine.Trim() != "")
                    bSawCodeLine = true;
                if (bSawCodeLine)
                {
                    if (output == "")
                        output = strLine;
                    else
                        output = strLine + Environment.NewLine + output;
                }
            }
            return output;
        }

        /// <summary>
        /// // ' Removes carriage returns and line feeds from string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string RemoveLineBreaks(String value)
        {
            // Breaks are removed, not replaced, so "a\r\nb" becomes "ab" with nothing between the
            // words.
            value = value.Replace("\r", "");
            value = value.Replace("\n", "");
            return value;
        }

        // ' Returns code after removing Dim lines that don't declare a variable.
        // ' It can be helpful to remove trailing lines in a procedure that has
        // ' been cut off.
        public static string RemoveEmptyDimLines(String strCode)
        {
            string[] arrLines;
            String output = "";
            arrLines = GetLines(strCode);
            // Keeps every line except those that are only the word Dim, in any case and spacing,
            // and appends Environment.NewLine after each kept line, so the output always ends with
            // a break. Input that already ends in a break produces a trailing empty line, which is
            // kept too.
            for (int i2 = 0; i2 < arrLines.Length; i2++)
            {
                string strLine = arrLines[i2];
                if (strLine.Trim().ToLower() != "dim")
                    output = output + strLine + Environment.NewLine;
            }
            return output;
        }

        // ' Adds indents to each line of code, higher numbers adding more indents.
        public static string IndentCode(
            string strCode, int nStartCol = 1, int nTabWidth = 4)
        {
            // Works line by line. Each trimmed line first has its level set: procedure boundaries
            // reset it to 0, and a block end lowers it by one, or by two for End Select. The line
            // is then written with nStartCol - 1 + level * nTabWidth spaces, plus 2 after a
            // continued line. A block start then raises the level for the next line. With the
            // defaults, "Sub A()", "If x Then", "y = 1", "End If" and "End Sub" come out at 0, 4,
            // 8, 4 and 0 spaces.
            string strLine;
            bool wasEndIf;
            bool wasEndSelect;
            String output = "";
            int indent = 0;
            String procType;
            // nStartCol is 1-based; after this it is the number of leading spaces at level 0, so
            // the default adds none.
            nStartCol -= 1;
            wasEndIf = false;
            wasEndSelect = false;
            String[] arrLines = GetLines(strCode);
            bool bOperatorOffset = false;
            for (int UsIdx1 = 0; UsIdx1 < arrLines.Length; UsIdx1++)
            {
                strLine = arrLines[UsIdx1];
                strLine = strLine.Trim();

                // Procedure boundaries reset the level outright, so a miscounted block in one
                // procedure does not shift the next one. The header's body still gets level 1,
                // because IsBlockStart also treats the header as a start.
                if (IsProcedureStart(strLine, out procType) || IsProcedureEnd(strLine, out procType))
                    indent = 0;

                else if (IsBlockEnd(strLine, true, out wasEndSelect))
                {
                    // wasEndIf was last set by IsBlockStart on the previous line and is true only
                    // after a Select line, so the Case right after Select keeps the level Select
                    // gave it. The extra decrement for End Select removes the level added by the
                    // last Case.
                    if (!wasEndIf)
                    {
                        indent -= 1;
                        if (wasEndSelect)
                            indent -= 1;
                    }
                }

                // Clamped so that stray block ends in a fragment, such as a Next without its For,
                // cannot make the padding count negative.
                if (indent < 0)
                    indent = 0;

                // The first line is written without a preceding newline, so the output has no
                // leading break.
                if (output == "")
                    output = String.Concat(Enumerable.Repeat(" ", (nStartCol + (indent * nTabWidth) + (bOperatorOffset ? 2 : 0)))) + strLine;
                else
                    output = output + Environment.NewLine + String.Concat(Enumerable.Repeat(" ", (nStartCol + (indent * nTabWidth) + (bOperatorOffset ? 2 : 0)))) + strLine;

                // Runs after the line is written, so a block opener stays at the outer level and
                // only the lines after it move in. Its out value drives the Select handling on the
                // next line.
                if (IsBlockStart(strLine, true, out wasEndIf))
                    indent += 1;

                // Records whether this line ends in " _" so the next line gets two extra spaces. A
                // line of one character or less leaves the previous value unchanged.
                if (strLine.Length > 1)
                    bOperatorOffset = strLine.Substring(strLine.Length - 2) == " _";
            }
            return output;
        }

        /// <summary>
        /// Returns true only for a line with no "=" and no space that contains none of the words
        /// Activate, Select, Clear, Insert, Copy, Paste, Cut, Delete, Add, Close or Save. The words
        /// are matched case-sensitively anywhere in the line, so Range("A1").Value gives true and
        /// Sheets(1).Delete gives false.
        /// </summary>
        public static Boolean IsValueTypeCode(string line)
        {
            if (line.IndexOf("=") != -1)
                return false;
            if (line.IndexOf(" ") != -1)
                return false;

            if (line.IndexOf("Activate") != -1)
                return false;
            if (line.IndexOf("Select") != -1)
                return false;

            else if (line.IndexOf("Clear") != -1)
                return false;
            else if (line.IndexOf("Insert") != -1)
                return false;
            else if (line.IndexOf("Copy") != -1)
                return false;
            else if (line.IndexOf("Paste") != -1)
                return false;
            else if (line.IndexOf("Cut") != -1)
                return false;
            else if (line.IndexOf("Delete") != -1)
                return false;
            else if (line.IndexOf("Add") != -1)
                return false;
            else if (line.IndexOf("Close") != -1)
                return false;
            else if (line.IndexOf("Save") != -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The prefix comes entirely from NewMethod.
        /// </summary>
        public static String GetPrefixOfType(string type)
        {
            String str = "str";
            str = NewMethod(type);
            return str;
        }

        /// <summary>
        /// Maps exact, case-sensitive type names to short prefixes, such as "s" for String and
        /// "rng" for Range. Other names give their first three letters lowercased: "Collection"
        /// gives "col", and lowercase "string", which is unmatched, gives "str". Names of one or
        /// two letters are returned whole and lowercased.
        /// </summary>
        private static String NewMethod(string type)
        {
            String str;
            switch (type)
            {
                case "String":
                    str = "s";
                    break;
                case "Byte":
                    str = "byte";
                    break;
                case "Boolean":
                    str = "b";
                    break;
                case "Integer":
                    str = "i";
                    break;
                case "Long":
                    str = "l";
                    break;
                case "Single":
                    str = "sng";
                    break;
                case "Double":
                    str = "dbl";
                    break;
                case "Currency":
                    str = "c";
                    break;
                case "Date":
                    str = "dt";
                    break;
                case "Decimal":
                    str = "dec";
                    break;
                case "Variant":
                    str = "var";
                    break;
                case "Application":
                    str = "app";
                    break;
                case "Range":
                    str = "rng";
                    break;
                case "Workbook":
                    str = "wb";
                    break;
                case "Worksheet":
                    str = "ws";
                    break;
                case "Sheets":
                    str = "shs";
                    break;
                case "Border":
                    str = "brd";
                    break;
                case "Comment":
                    str = "cmt";
                    break;
                case "Font":
                    str = "fnt";
                    break;
                case "Name":
                    str = "nm";
                    break;
                case "Page":
                    str = "page";
                    break;
                case "Areas":
                    str = "area";
                    break;
                case "Window":
                    str = "wnd";
                    break;
                default:
                    if (type.Length > 2)
                        str = type.ToLower().Substring(0, 3);
                    else
                        str = type.ToLower();
                    break;
            }

            return str;
        }

        /// <summary>
        /// Classifies a type name by the VBA assignment keyword it needs. The listed value types,
        /// plus Name, give "Let"; the listed object types give "Set"; anything else, including
        /// Variant and Object, gives "NA".
        /// </summary>
        public static String GetAssignType(String type)
        {
            String str = "str";
            switch (type)
            {
                case "String":
                case "Byte":
                case "Boolean":
                case "Integer":
                case "Long":
                case "LongLong":
                case "Single":
                case "Double":
                case "Currency":
                case "Date":
                case "Decimal":
                case "Name":
                    str = "Let";
                    break;
                case "Application":
                case "Range":
                case "Workbook":
                case "Worksheet":
                case "Sheets":
                case "Border":
                case "Comment":
                case "Font":
                case "Page":
                case "Areas":
                case "Window":
                    str = "Set";
                    break;
                default:
                    str = "NA";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Because of the short-circuit, IsDirectoryWritable runs only for network paths, so no
        /// test file is ever written to a local path. A failed write comes back as false, not as an
        /// exception.
        /// </summary>
        public static Boolean IsNetworkPathNotWritable(string path)
        {
            if (IsNetworkPath(path) && !IsDirectoryWritable(path, false))
                return true;
            else
                return false;
        }

        /// <summary>
        /// A path starting with a slash or backslash, UNC paths included, is treated as network
        /// without querying the system. Otherwise the root from GetPathRoot, such as "C:\", is
        /// looked up with DriveInfo and its DriveType is compared with Network. A relative path has
        /// an empty root, which DriveInfo rejects with an ArgumentException.
        /// </summary>
        public static Boolean IsNetworkPath(string path)
        {
            if (path.StartsWith(@"/") || path.StartsWith(@"\"))
                return true;

            var drive = System.IO.Path.GetPathRoot(path);
            var driveInfo = new System.IO.DriveInfo(drive);
            return driveInfo.DriveType == System.IO.DriveType.Network;
        }

        /// <summary>
        /// Probes by creating a randomly named file in path with a one-byte buffer and
        /// DeleteOnClose, then disposing it at once so the file is removed again. Any exception,
        /// such as a missing folder or denied access, means not writable; with throwIfFails the
        /// exception is rethrown with its original stack.
        /// </summary>
        public static Boolean IsDirectoryWritable(string path, bool throwIfFails = false)
        {
            try
            {
                using (System.IO.File.Create(System.IO.Path.Combine(path, System.IO.Path.GetRandomFileName()), 1, System.IO.FileOptions.DeleteOnClose)) { }
                return true;
            }
            catch
            {
                if (throwIfFails)
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns the name, such as "C:\", of the first drive in system order that IsNetworkPath
        /// does not report as network; removable and optical drives count as local here. When no
        /// drive qualifies, the fixed "C:\" is returned without checking that it exists.
        /// </summary>
        public static String GetLocalRootDirectory()
        {
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drives)
            {
                if (!StringUtils.IsNetworkPath(drive.Name))
                {
                    return drive.Name;
                }
            }
            // If no local drive is available, return the root directory
            return @"C:\";
        }

        /// <summary>
        /// Only builds a path under the per-user local application data folder. It does not create
        /// the folders, so they must exist before anything is written there.
        /// </summary>
        public static String GetCustomCodeWritableFolder()
        {
            String path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ValneTec", "Temp", "CustomFolder");
            return path;
        }

        /// <summary>
        /// Only the first match is checked, and it counts only if its length equals the input's,
        /// which forces it to start at index 0 and cover the whole input. With pattern "\d+", "123"
        /// passes and "12a" fails; with "a|ab", "ab" fails because the first match found is "a".
        /// </summary>
        public static Boolean IsFullMatchStringWithPattern(string strInput, string strPattern)
        {
            Match regMatch = Regex.Match(strInput, strPattern);
            if (regMatch.Success)
            {
                if (regMatch.Length == strInput.Length)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Classifies an output target given as text, after trimming and removing every space: 0
        /// for empty, 1 for a name that fully matches the general-variable pattern, 2 for
        /// Range("...") whose inner address fully matches one of three range patterns, 3 for
        /// Cells(...) holding numbers within worksheet limits, and -1 otherwise. The checks run in
        /// that order, and the first that succeeds decides.
        /// </summary>
        public static int CheckOutput(string strOutput)
        {
            strOutput = strOutput.Trim();
            if (strOutput == "")
                return 0;


            strOutput = strOutput.Replace(" ", "");
            string strSubOutput = strOutput;
            string strPattern = Resources.PatternForGeneralVariables;

            if (IsFullMatchStringWithPattern(strSubOutput, strPattern))
            {
                // The exact lowercase text "range" is excluded from the variable case, so it falls
                // through to the later checks and ends as -1.
                if (strSubOutput != "range")     // Speical case of "range" 
                    return 1;        //for general variable
            }

            strSubOutput = strOutput.ToLower();
            if (strSubOutput.StartsWith("range(\"") && strSubOutput.EndsWith("\")"))
            {
                // Strips the seven characters of range(" and the two of "), so range("a1:b2"), of
                // length 14, keeps Substring(7, 5), which is a1:b2.
                strSubOutput = strSubOutput.Substring(7, strSubOutput.Length - 9);
                strPattern = Resources.PatternForRangeType1;
                if (IsFullMatchStringWithPattern(strSubOutput, strPattern))
                    return 2;        //for Range variable

                strPattern = Resources.PatternForRangeType2;
                if (IsFullMatchStringWithPattern(strSubOutput, strPattern))
                    return 2;        //for Range variable
                strPattern = Resources.PatternForRangeType3;
                if (IsFullMatchStringWithPattern(strSubOutput, strPattern))
                    return 2;        //for full-name of Range variable

            }   // See if the output string is a range 
            strSubOutput = strOutput.ToLower();
            if (strSubOutput.StartsWith("cells(") && strSubOutput.EndsWith(")"))
            {
                // Strips cells( (six characters) and the closing parenthesis, then checks one or
                // two comma-separated numbers. Rows must be 1 to 1048576 and columns 1 to 16384;
                // the exclusive bounds below are one past those limits. Cells(2,3) gives "2,3",
                // row 2 and column 3, and returns 3; a lone number is checked against the column
                // limit only.
                strSubOutput = strSubOutput.Substring(6, strSubOutput.Length - 7);
                strPattern = Resources.PatternForCellType;
                if (IsFullMatchStringWithPattern(strSubOutput, strPattern))
                {
                    int numOfColumns = 16385;
                    int numOfRows = 1048577;
                    String[] parms = strSubOutput.Split(',');
                    if (parms.Length == 1)
                    {
                        int number = Convert.ToInt32(parms[0]);
                        if (number > 0 && number < numOfColumns)
                            return 3;
                    }
                    if (parms.Length == 2)
                    {
                        int number1 = Convert.ToInt32(parms[0]);
                        int number2 = Convert.ToInt32(parms[1]);
                        if (number1 > 0 && number1 < numOfRows && number2 > 0 && number2 < numOfColumns)
                            return 3;
                    }
                }
            }   // See if the output string is a cell address by a formula
            return -1;      //General string
        }

        /// <summary>
        /// Turns a sheet-qualified address into Worksheets code with $ signs removed:
        /// "Sheet1!$A$1:$B$2" gives Worksheets("Sheet1").Range("A1:B2"). The address must contain
        /// "!", since otherwise Substring(0, -1) throws. The sheet name is copied as written,
        /// quotes included, unlike ExtractSheetNameFromRangeAddress.
        /// </summary>
        public static string GetRangeString(string strAddress)
        {
            int pos = strAddress.IndexOf("!");
            string strSheetName = strAddress.Substring(0, pos);
            string strCellAddr = strAddress.Substring(pos + 1).Replace("$", "");
            return string.Format("Worksheets(\"{0}\").Range(\"{1}\")", strSheetName, strCellAddr);
        }

        /// <summary>
        /// Accepts only ASCII letters and digits, and a leading digit is allowed. The pattern
        /// allows zero characters, so an empty string also returns true.
        /// </summary>
        public static Boolean IsValidControlName(string strName)
        {
            Regex regMatch = new Regex("^[a-zA-Z0-9]*$");
            if (regMatch.IsMatch(strName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes $ signs and returns true when the text contains, anywhere, a run of letters
        /// directly followed by digits. Any text that matches the A1:B2 range pattern also contains
        /// such a run, so it always passes the single-cell test as well. "Data!$B$2" and "A1:D10"
        /// give true, while {"x","y"} gives false.
        /// </summary>
        public static bool IsExcelRangeString(this string strRange)
        {
            strRange = strRange.Replace("$", "");
            // Regex to check range string like "A1:D10
            string patternOfExcelAddress = @"([a-zA-Z]+)(\d+)";
            Regex regAV = new Regex(patternOfExcelAddress, RegexOptions.IgnoreCase);

            string pattternOfExcelRange = @"([a-zA-Z]+)(\d+):([a-zA-Z]+)(\d+)";
            Regex regRange = new Regex(pattternOfExcelRange, RegexOptions.IgnoreCase);

            Match mMatchAV = regAV.Match(strRange);
            string strA1 = mMatchAV.Value;

            Match mMatchRange= regRange.Match(strRange);
            string strXY = mMatchRange.Value;

            bool bRetA1 = false;
            bool bRetXY = false;
            if (strA1 != "" && strRange.IndexOf(strA1) >= 0)
                bRetA1 = true;
            
            if(strXY != "" && strRange.IndexOf(strXY) >= 0)
                bRetXY = true;

            return (bRetXY || bRetA1);
        }

        /// <summary>
        /// For example, "Data!$A$1:$B$2" gives Sheets("Data").Range("A1:B2"), and a quoted name
        /// such as 'My Data' loses its quotes. With bIsSingle set, only the part before ":" is
        /// kept, giving Range("A1").
        /// </summary>
        public static string GetRangeCodeFromRangeString(string strRange, bool bIsSingle = false)
        {
            string sheetname = ExtractSheetNameFromRangeAddress(strRange);
            strRange = ExtractRangeStringFromRangeAddress(strRange);

            strRange = strRange.Replace("$", "");
            if (bIsSingle == true)
            {
                int pos = strRange.IndexOf(":");
                if (pos != -1)
                    strRange = strRange.Substring(0, pos);
            }

            string strRangeAddr = string.Format("Range(\"{0}\")", strRange);
            // Without a sheet part the generated code is an unqualified Range(...), which in VBA
            // refers to the sheet that is active when it runs.
            if (sheetname != "")
            {
                strRangeAddr = string.Format("Sheets(\"{0}\").{1}", sheetname, strRangeAddr);
            }
            return strRangeAddr;
        }

        /// <summary>
        /// Returns the text before the first "!", trimmed, with surrounding apostrophes removed and
        /// doubled apostrophes collapsed, as in Excel's quoting of sheet names. "'Q1''s Data'!A1"
        /// gives Q1's Data, and an address without "!" gives an empty string.
        /// </summary>
        public static string ExtractSheetNameFromRangeAddress(String strRange)
        {
            string sheetname = "";

            int pos = strRange.IndexOf("!");
            if (pos != -1)
                sheetname = strRange.Substring(0, pos).Trim().Trim('\'').Replace("''", "'");

            return sheetname;
        }

        /// <summary>
        /// Returns the text after the first "!", or the whole input when there is no sheet part; $
        /// signs are kept.
        /// </summary>
        public static string ExtractRangeStringFromRangeAddress(String strRange)
        {
            int pos = strRange.IndexOf("!");
            if (pos != -1)
                strRange = strRange.Substring(pos + 1);

            return strRange;
        }

        /// <summary>
        /// Builds a list of strings from an initial-value setting in one of two forms. Text that
        /// IsExcelRangeString accepts is read cell by cell from the workbook. Any other text goes
        /// through GetValueListFromInitValue as a braced list. A null workbook or a missing active
        /// sheet yields an empty list.
        /// </summary>
        public static List<String> GetListFromInitialValue(this string strInitialValue, Workbook workbook)
        {
            List<String> ret_list = new List<string>();

            if (IsExcelRangeString(strInitialValue) == true)
            {
                string sheetname = ExtractSheetNameFromRangeAddress(strInitialValue);
                string rangestr = ExtractRangeStringFromRangeAddress(strInitialValue);

                if (workbook != null)
                {
                    // The active sheet is the fallback when no sheet name was given or none
                    // matches. The loop below replaces it only on an exact, case-sensitive name
                    // match.
                    Worksheet worksheet = workbook.ActiveSheet;
                    if (worksheet != null)
                    {
                        foreach (Worksheet sheet in workbook.Worksheets)
                        {
                            if (sheet.Name == sheetname)
                            {
                                worksheet = sheet;
                                break;
                            }
                        }
                        // get_Range receives the address without its sheet part, because the sheet
                        // has already been chosen through worksheet.
                        Range range_ = worksheet.get_Range(rangestr);
                        foreach (Range item in range_)
                        {
                            // Value is null for empty cells, which become "". Other values,
                            // numbers and dates included, are turned into text by
                            // Convert.ToString.
                            string strValue = item.Value == null ? "" : Convert.ToString(item.Value);
                            ret_list.Add(strValue);
                        }
                    }
                }
            }
            else
            {
                string[] array = GetValueListFromInitValue(strInitialValue);
                foreach (string item in array)
                {
                    ret_list.Add(item);
                }
            }
            return ret_list;
        }

        /// <summary>
        /// Returns the current selection as SheetName!$A$1-style text, with the active sheet's name
        /// inserted unquoted. Any failure, such as a selection that is not a Range, is swallowed,
        /// and the plain default "$A$1" without a sheet part is returned.
        /// </summary>
        public static string GetRangeSelection(Workbook wb)
        {
            String strSelectionCell = "$A$1";
            try
            {
                Worksheet wsh = wb.ActiveSheet;
                Range rng_select = wb.ActiveSheet.Application.Selection;
                strSelectionCell = String.Format("{0}!{1}", wsh.Name, rng_select.get_Address());
            }
            catch
            {
            }
            return strSelectionCell;
        }

        /// <summary>
        /// Parses a braced list such as {"a", "b","c"}: the braces are removed, comma-space becomes
        /// a comma, every double quote and line break is deleted, and the rest is split on commas,
        /// giving a, b and c. Only one space after a comma is removed, so "a,  b" leaves " b". "{}"
        /// gives one empty element, and text not wrapped in braces gives an empty array.
        /// </summary>
        public static string[] GetValueListFromInitValue(string strInitValue)
        {
            string[] ret_list;
            if (strInitValue != "" && strInitValue.Substring(0, 1) == "{" && strInitValue.Substring(strInitValue.Length - 1, 1) == "}")
            {
                strInitValue = strInitValue.Substring(1, strInitValue.Length - 2);
                strInitValue = strInitValue.Replace(", ", ",");
                strInitValue = strInitValue.Replace("\"", "");
                strInitValue = strInitValue.Replace("\r","");
                strInitValue = strInitValue.Replace("\n", "");

                ret_list = strInitValue.Split(',');
                return ret_list;
            }
            return (new List<string>()).ToArray();
        }

        /// <summary>
        /// Accepts the text only if MailAddress parses it and its Address equals the input exactly,
        /// so a form with a display name and an address in angle brackets is rejected. Null, empty
        /// or malformed text throws inside the try and returns false.
        /// </summary>
        public static Boolean IsValidEmail(string email)
        {
            try
            {
                MailAddress m = new MailAddress(email);

                return m.Address == email;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The ID is the part before the first colon, or the whole tag when it has none; an empty
        /// tag gives an empty string.
        /// </summary>
        public static String GetIDFromTag(String tag)
        {
            string[] values = SplitByColon(tag);
            return values[0];
        }

        /// <summary>
        /// Split keeps empty entries in this helper and the two below, so "a;;b" gives three
        /// elements and an empty string gives one empty element.
        /// </summary>
        public static String[] SplitBySemiColon(String value)
        {
            return value.Split(';').ToArray<String>();
        }

        public static String[] SplitByColon(this String value)
        {
            return value.Split(':').ToArray<String>();
        }

        public static String[] SplitByComma(String value)
        {
            return value.Split(',').ToArray<String>();
        }

        /// <summary>
        /// Splits a cell reference at its first digit into the letter part and the number part, so
        /// "AB12" gives AB and 12. Any character other than an ASCII letter or digit, or the
        /// absence of any digit, gives an empty array. The parts are not checked: "A1B" gives A and
        /// 1B, and "12" gives an empty letter part; IsCell applies the range checks.
        /// </summary>
        public static String[] SplitCell(String value)
        {
            List<String> output = new List<string>();

            value = value.Trim();

            bool startString = true;
            int numIndex = -1;
            int i = 0;
            foreach (char j in value)
            {
                if (IsCharNumber(j))
                {
                    if (startString)
                    {
                        numIndex = i;
                        startString = false;
                    }
                }
                else if (!IsCharEnglish(j))
                {

                    return output.ToArray<String>();
                }
                i++;
            }
            if (numIndex == -1)
                return output.ToArray<String>();

            string strCol = value.Substring(0, numIndex);
            string strRow = value.Substring(numIndex);

            output.Add(strCol);
            output.Add(strRow);
            return output.ToArray<String>();
        }

        /// <summary>
        /// Same split as SplitCell, after which the letter part must pass IsCol and the number part
        /// IsRow. "XFD1048576" is true, while "A0" and "1A" are false.
        /// </summary>
        public static Boolean IsCell(this String value)
        {
            value = value.Trim();

            bool startString = true;
            int numIndex = -1;
            int i = 0;
            foreach (char j in value)
            {
                if (IsCharNumber(j))
                {
                    if (startString)
                    {
                        numIndex = i;
                        startString = false;
                    }
                }
                else if (!IsCharEnglish(j))
                {
                    return false;
                }
                i++;
            }
            if (numIndex == -1)
                return false;

            string strCol = value.Substring(0, numIndex);
            string strRow = value.Substring(numIndex);

            if (IsCol(strCol) && IsRow(strRow))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Requires exactly one colon with a valid cell on each side, as in "A1:B2". "A1" alone and
        /// "A1:B2:C3" return false.
        /// </summary>
        public static Boolean IsRange(String value)
        {
            if (value.IndexOf(":") == -1)
                return false;

            List<String> values = value.Split(':').ToList<String>();
            if (values.Count > 2)
                return false;

            if (IsCell(values[0]) && IsCell(values[1]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Accepts only ASCII digits that form a number from 1 to 1049576. Empty text passes the
        /// digit loop, but TryParse leaves 0, so it fails, as do values too large for long.
        /// </summary>
        public static Boolean IsRow(this String value)
        {
            long number;
            foreach (char i in value)
            {
                if (!IsCharNumber(i))
                    return false;
            }
            long.TryParse(value, out number);
            if (number > 0 && number <= 1049576)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Whole-row form such as "1:5"; both sides must pass IsRow.
        /// </summary>
        public static Boolean IsRows(String value)
        {
            if (value.IndexOf(":") == -1)
                return false;

            List<String> values = value.Split(':').ToList<String>();
            if (values.Count > 2)
                return false;

            if (IsRow(values[0]) && IsRow(values[1]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Accepts one to three ASCII letters in any case. Three-letter names are decided by
        /// comparing the first letter with X, then the second with F, then the third with D, as the
        /// chain below does, so "XFD" passes and "XFE" fails. Empty text and names of four or more
        /// letters fail.
        /// </summary>
        public static Boolean IsCol(this String value)
        {

            if (value == "")
                return false;

            foreach (char i in value)
            {
                if (!IsCharEnglish(i))
                    return false;
            }

            value = value.ToUpper();

            if (value.Length < 3)
                return true;
            else if (value.Length > 3)
                return false;
            else if (value[0] < 'X')
                return true;
            else if (value[1] < 'F')
                return true;
            else if (value[2] <= 'D')
                return true;
            else
                return false;
        }

        /// <summary>
        /// Whole-column form such as "A:C"; both sides must pass IsCol.
        /// </summary>
        public static Boolean IsCols(String value)
        {
            if (value.IndexOf(":") == -1)
                return false;

            List<String> values = value.Split(':').ToList<String>();
            if (values.Count > 2)
                return false;

            if (IsCol(values[0]) && IsCol(values[1]))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only ASCII 0 to 9; digits from other scripts are not counted.
        /// </summary>
        public static Boolean IsCharNumber(char value)
        {
            if (value >= '0' && value <= '9')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only unaccented ASCII letters count.
        /// </summary>
        public static Boolean IsCharEnglish(char value)
        {
            if ((value >= 'A' && value <= 'Z') || (value >= 'a' && value <= 'z'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists the start indexes of value in str. After each match the search resumes past it, so
        /// matches never overlap: "aaaa" with "aa" gives 0 and 2. bMatchCase chooses between
        /// ordinal and ordinal ignore-case comparison. An empty str returns an empty list without
        /// searching.
        /// </summary>
        public static List<int> AllIndexesOf(string str, string value, bool bMatchCase, bool bWholeWord)
        {
            if (String.IsNullOrEmpty(value))
                throw new ArgumentException("the string to find may not be empty", "value");

            List<int> indexes = new List<int>();

            if (str == "" || value == "")
                return indexes;

            int offset = 0;

            // Both strings are padded with spaces so that only space-delimited occurrences match,
            // and offset maps indexes in the padded str back to the original. For str "a cat" and
            // value "cat", str becomes " a cat " (offset -1) and value becomes " cat " (offset
            // back to 0). " cat " is found at 2, and 2 + 0 is where "cat" starts in "a cat".
            if (bWholeWord)
            {
                if (str.Substring(str.Length - 1, 1) != " ")
                    str = str + " ";
                if (value.Substring(value.Length - 1, 1) != " ")
                    value = value + " ";

                if (str.Substring(0, 1) != " ")
                {
                    str = " " + str;
                    offset--;
                }
                if (value.Substring(0, 1) != " ")
                {
                    value = " " + value;
                    offset++;
                }
            }

            StringComparison sc = bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            for (int index = 0; ;)
            {
                index = str.IndexOf(value, index, sc);
                if (index == -1)
                    return indexes;
                indexes.Add(index + offset);
                index += value.Length;
            }
        }

        /// <summary>
        /// Compares dotted version strings numerically part by part, so "1.10.0" is newer than
        /// "1.9.5" because 10 &gt; 9. If all shared parts are equal, the one with fewer parts
        /// counts as older, so "1.2" against "1.2.0" returns true, while equal strings return
        /// false. Every part must parse as an int, otherwise int.Parse throws a FormatException.
        /// </summary>
        public static Boolean IsOldVersion(string currentVersion, string latestVersion)
        {
            int[] X = Array.ConvertAll<String, int>(currentVersion.Split('.'), int.Parse);
            int[] Y = Array.ConvertAll<String, int>(latestVersion.Split('.'), int.Parse);

            for (int i = 0; i < Math.Min(X.Length, Y.Length); i++)
            {
                if (X[i] < Y[i])
                {
                    return true;
                }
                else if (X[i] > Y[i])
                {
                    return false;
                }
            }
            return X.Length < Y.Length;
        }
    }
}
