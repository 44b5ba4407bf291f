/*
 * Maps enum values to the display strings shown for macro actions, loops, criteria, comparisons,
 * paste types, dialog types and events. Each array is positional: a lookup method casts its enum
 * to int and uses it as the index, so the array order must match the enum's underlying values,
 * starting at 0 with no gaps. Adding, removing or reordering an enum member without the same
 * change to its array shifts every later label, and a value past the array's end throws
 * IndexOutOfRangeException. TotalActions groups the per-target action lists so they can be reached
 * by position.
 */
using System;

namespace ValneTec.Utils
{
    public class Enum_Definition
    {
        /// <summary>
        /// Returns how many names the enum type declares, counting names that share a value
        /// separately; Enum.GetNames throws ArgumentException when the type is not an enum.
        /// </summary>
        public static int GetCountOfEnumType(Type type)
        {
            return Enum.GetNames(type).Length;
        }

        /// <summary>
        /// 23 labels, and the last, index 22, is "Call Another Macro", so Enum_Actions_Cell must
        /// cover values 0 to 22 for every label to be reachable.
        /// </summary>
        public static string[] CellActions = new string[] {
            "Do Nothing",
            "Clear Contents",
            "Clear Everything",
            "Copy + Paste",
            "Cut + Paste",
            "Highlight",
            "Style",
            "Set Value",
            "Set Value Offset by a Cell",
            "Set Formula",
            "Set Formula - Relative References",
            "Set Formula - Offset",
            "Set Formula - Relative References - Offset",
            "Comment",
            "Row - Insert",
            "Row - Delete",
            "Row - Hide",
            "Row - Unhide",
            "Column - Insert",
            "Column - Delete",
            "Column - Hide",
            "Column - Unhide",
            "Call Another Macro"
        };
        /// <summary>
        /// RowActions and ColumnActions hold the same twelve labels in the same order, so a row
        /// action and a column action with equal underlying values get the same text.
        /// </summary>
        public static string[] RowActions = new string[] {
            "Do Nothing",
            "Delete",
            "Insert",
            "Hide",
            "Unhide",
            "Clear",
            "Highlight",
            "AutoFit",
            "Resize",
            "Copy + Paste",
            "Cut + Paste",
            "Call Another Macro"
        };
        public static string[] ColumnActions = new string[] {
            "Do Nothing",
            "Delete",
            "Insert",
            "Hide",
            "Unhide",
            "Clear",
            "Highlight",
            "AutoFit",
            "Resize",
            "Copy + Paste",
            "Cut + Paste",
            "Call Another Macro"
        };

        /// <summary>
        /// Index 1 here is "Delete". SheetSelectBoxActions below inserts "Open" at 1 and drops
        /// Rename, Move, Copy, Activate and Run Macro, so its indexes do not match this list.
        /// </summary>
        public static string[] SheetActions = new string[] {
            "Do Nothing",
            "Delete",
            "Protect",
            "Unprotect",
            "Unhide",
            "Hide",
            "Very Hidden",
            "Rename",
            "Move",
            "Copy",
            "Save as PDF",
            "Save as PDF & Email",
            "Save as XLSX",
            "Save as XLSX & Email",
            "Freeze Panes",
            "UnFreeze Panes",
            "Activate",
            "Run Macro"
        };
        public static string[] WorkbookActions = new string[] {
            "Do Nothing",
            "Save",
            "Save As PDF",
            "Save As PDF & Email",
            "Save & Email",
            "Merge Sheets to This Workbook",
            "Merge Sheets to Active Workbook",
            "Close - Save",
            "Close - Without Saving",
            "Run Macro"
        };

        public static string[] ShapeActions = new string[] {
            "Do Nothing",
            "Delete",
            "Rename",
            "Show",
            "Hide",
            "Select",
            "Copy And Paste",
            "Scale(From Orig Size)",
            "Run Macro"
        };

        /// <summary>
        /// This is ShapeActions without "Copy And Paste" and "Scale(From Orig Size)", so equal
        /// values past 5 name different actions: 6 is "Copy And Paste" for shapes but "Run Macro"
        /// here.
        /// </summary>
        public static string[] ObjectActions = new string[] {
            "Do Nothing",
            "Delete",
            "Rename",
            "Show",
            "Hide",
            "Select",
            "Run Macro"
        };
        public static string[] PivotTableActions = new string[] {
            "Do Nothing",
            "Delete",
            "Rename",
            "Show",
            "Hide",
            "Select",
            "Refresh",
            "Run Macro"
        };

        /// <summary>
        /// NumberActions and ArrayItemActions differ only at index 1: "Count" versus "Set Value".
        /// </summary>
        public static string[] NumberActions = new string[] {
            "Do Nothing",
            "Count",
            "Run Macro"
        };

        public static string[] ArrayItemActions = new string[] {
            "Do Nothing",
            "Set Value",
            "Run Macro"
        };
        public static string[] ExternalLinkActions = new string[] {
            "Do Nothing",
            "Break Link",
            "Find and Replace",
            "Run Macro"
        };
        public static string[] NamedRangeActions = new string[] {
            "Do Nothing",
            "Delete",
            "Delete Error",
            "Set Cell Value(s)",
            "Run Macro"
        };

        /// <summary>
        /// The enum type chooses the GetActionName overload and so the list; for example, a cell
        /// action with underlying value 5 returns "Highlight".
        /// </summary>
        public static string GetActionName(Enum_Actions_Cell value)
        {
            return CellActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Row value)
        {
            return RowActions[(int)value];
        }


        public static string GetActionName(Enum_Actions_Column value)
        {
            return ColumnActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Sheet value)
        {
            return SheetActions[(int)value];
        }

        /// <summary>
        /// Reads SheetSelectBoxActions, not SheetActions: underlying value 1 gives "Open" here but
        /// "Delete" through the Enum_Actions_Sheet overload.
        /// </summary>
        public static string GetActionName(Enum_Actions_Sheet_ForSelectBox value)
        {
            return SheetSelectBoxActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Workbook value)
        {
            return WorkbookActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Shape value)
        {
            return ShapeActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Object value)
        {
            return ObjectActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_PivotTable value)
        {
            return PivotTableActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_Number value)
        {
            return NumberActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_ArrayItem value)
        {
            return ArrayItemActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_ExternalLinks value)
        {
            return ExternalLinkActions[(int)value];
        }

        public static string GetActionName(Enum_Actions_NamedRanges value)
        {
            return NamedRangeActions[(int)value];
        }
        /// <summary>
        /// SelectNamedRangeActions is declared below this method; that order is harmless because
        /// the static fields are initialized before any static method can run.
        /// </summary>
        public static string GetActionName(Enum_Actions_SelectNamedRange action)
        {
            return SelectNamedRangeActions[(int)action];
        }

        public static string[] SelectNamedRangeActions = new string[] {
            "Do Nothing",
            "Go To Range"
        };
        public static string[] SheetSelectBoxActions = new string[] {
            "Do Nothing",
            "Open",
            "Delete",
            "Protect",
            "Unprotect",
            "Unhide",
            "Hide",
            "Very Hidden",
            "Save as PDF",
            "Save as PDF & Email",
            "Save as XLSX",
            "Save as XLSX & Email",
            "Freeze Panes",
            "UnFreeze Panes",
         };


        public static string[] PasteTypes = new string[] {
            "All",
            "Values",
            "Values and Number Formats",
            "Formulas",
            "Formulas and Number Formats"
        };

        /// <summary>
        /// Underlying value 2 returns "Values and Number Formats"; the five labels cover values 0
        /// to 4.
        /// </summary>
        public static string GetPasteType(Enum_PasteType value)
        {
            return PasteTypes[(int)value];
        }


        public static string[] FileDialogBoxTypes = new string[] {
            "File Picker",
            "Folder Picker",
            "Open Files",
            "Save As"
        };

        /// <summary>
        /// Four labels, for values 0 to 3; for example, 3 gives "Save As".
        /// </summary>
        public static string GetFileDialogBoxType(Enum_FileDialogBox_Type value)
        {
            return FileDialogBoxTypes[(int)value];
        }

        public static string[] ObjectEvents = new string[] {
            "Cells - Value Change",
            "Cells - Selection Change",
            "Worksheet - Activate",
            "Worksheet - Deactivate",
            "Workbook - Open",
            "Workbook - Before Close",
            "Workbook - Before Save"
        };

        /// <summary>
        /// One list spans cell, worksheet and workbook events; value 4 is "Workbook - Open".
        /// </summary>
        public static string GetEventName(Enum_Object_Event value)
        {
            return ObjectEvents[(int)value];
        }

        /// <summary>
        /// Thirteen loop targets; TotalActions below keeps the same count and order, with one
        /// action list per loop target.
        /// </summary>
        public static string[] LoopNames = new string[] {
            "Cells",
            "Rows",
            "Columns",
            "Sheets",
            "Workbooks",
            "Shapes",
            "Charts",
            "PivotTables",
            "Tables",
            "Numbers",
            "ArrayItems",
            "External Links",
            "Named Ranges",
        };

        public static string[] NamedRangeLevels = new string[] {
            "Sheet-Level",
            "Workbook-Level",
            "All Named Ranges"
        };

        public static string GetLoopName(Enum_Loops value)
        {
            return LoopNames[(int)value];
        }

        /// <summary>
        /// Three levels, for values 0 to 2; 1 gives "Workbook-Level".
        /// </summary>
        public static string GetNamedRangeLevel(Enum_NamedRange_Level value)
        {
            return NamedRangeLevels[(int)value];
        }

        /// <summary>
        /// Static field initializers run in textual order, so every array listed here must be
        /// declared above this field; an array moved below would still be null when this table is
        /// built. The table holds references to those arrays, not copies. ObjectActions appears
        /// twice, at positions 6 and 8, beside "Charts" and "Tables" in LoopNames, so both share
        /// the same action labels.
        /// </summary>
        public static string[][] TotalActions = new string[][] {
            CellActions,
            RowActions,
            ColumnActions,
            SheetActions,
            WorkbookActions,
            ShapeActions,
            ObjectActions,
            PivotTableActions,
            ObjectActions,
            NumberActions,
            ArrayItemActions,
            ExternalLinkActions,
            NamedRangeActions
        };

        public static string[] CriteriaNames = new string[] {
            "Value",
            "Value (Offset 1 col)",
            "Name",
            "Type",
            "Link"
        };
        /// <summary>
        /// Five labels, for values 0 to 4; for example, 4 gives "Link".
        /// </summary>
        public static string GetCriteriaName(Enum_Criteria_Item value)
        {
            return CriteriaNames[(int)value];
        }

        public static string[] CriteriaItemForCell = new string[] {
            "Cells with Certain Values",
            "Cells in Odd Rows",
            "Cells in Even Rows",
            "Every nth Cell",
            "Hidden Cells",
            "Visible Cells",
            "Cells with Comments",
            "Cells with Numbers",
            "Cells with Dates",
            "Cells with Text"
        };

        /// <summary>
        /// Reads CriteriaItemForCell, which holds only the first 10 labels of CriteriaNamesForCell.
        /// Values 10 to 15 of the same enum resolve through GetCriteriaNameForCell but index past
        /// the end here and throw IndexOutOfRangeException.
        /// </summary>
        public static string GetCriteriaName_Cell(Enum_Criteria_Item_Cell value)
        {
            return CriteriaItemForCell[(int)value];
        }


        /// <summary>
        /// Index 0 is "=" here but "Equals" in ComparisonNamesForName, and the lists differ in
        /// length (13 and 8), so an index from one does not carry over to the other.
        /// </summary>
        public static string[] ComparisonNamesForValue = new string[] {
            "=",
            "<>",
            ">",
            ">=",
            "<",
            "<=",
            "IsText",
            "Begins With",
            "Does Not Begin With",
            "Ends With",
            "Does Not End With",
            "Contains",
            "Does Not Contain"
        };

        public static string[] ComparisonNamesForName = new string[] {
            "Equals",
            "Does Not Equal",
            "Begins With",
            "Does Not Begin With",
            "Ends With",
            "Does Not End With",
            "Contains",
            "Does Not Contain"
        };

        /// <summary>
        /// 29 shape type labels, for values 0 to 28; 24 is "Mixed Shape Type".
        /// </summary>
        public static string[] ComparisonNamesForType = new string[] {
            "AutoShape",
            "Callout",
            "Canvas",
            "Chart",
            "Comment",
            "Content Office Add-in",
            "Diagram",
            "Embedded OLE object",
            "Form Control",
            "Freeform",
            "Graphic",
            "Group",
            "SmartArt Graphic",
            "Ink",
            "Ink Comment",
            "Line",
            "Linked Graphic",
            "Linked OLE object",
            "Linked Picture",
            "Media",
            "OLE Control Object",
            "Picture",
            "Placeholder",
            "Script Anchor",
            "Mixed Shape Type",
            "Table",
            "Text Box",
            "Text Effect",
            "Web Video"
        };

        /// <summary>
        /// Each GetComparisonName overload is chosen by its enum type and is tied to one of the
        /// three lists above.
        /// </summary>
        public static string GetComparisonName(Enum_Comparison_Value value)
        {
            return ComparisonNamesForValue[(int)value];
        }

        public static string GetComparisonName(Enum_Comparison_Name value)
        {
            return ComparisonNamesForName[(int)value];
        }

        public static string GetComparisonName(Enum_Comparison_Type value)
        {
            return ComparisonNamesForType[(int)value];
        }


        public static string[] CriteriaNamesForSheet = new string[] {
            "Sheet(s) by Name",
            "Sheet(s) by Position",
            "All",
            "All Except Active",
            "Empty Sheets",
            "NonEmpty Sheets"
        };

        /// <summary>
        /// Six sheet criteria, for values 0 to 5; 3 gives "All Except Active".
        /// </summary>
        public static string GetCriteriaNameForSheet(Enum_Criteria_Item_Sheet item)
        {
            return CriteriaNamesForSheet[(int)item];
        }

        public static string[] CriteriaNamesForWorkbook = new string[] {
            "Workbook(s) by Name",
            "All Workbook",
            "All Except ThisWorkbook",
            "All Except ActiveWorkbook"
        };

        /// <summary>
        /// Four workbook criteria, for values 0 to 3; 2 gives "All Except ThisWorkbook".
        /// </summary>
        public static string GetCriteriaNameForWorkbook(Enum_Criteria_Item_WorkBook item)
        {
            return CriteriaNamesForWorkbook[(int)item];
        }


        public static string[] CriteriaNamesForShape = new string[] {
            "Shape(s) by Name",
            "Shape(s) by Type",
            "All Shapes on ActiveSheet",
            "All Shapes in Workbook"
        };

        /// <summary>
        /// Four shape criteria; value 1 gives "Shape(s) by Type".
        /// </summary>
        public static string GetCriteriaNameForShape(Enum_Criteria_Item_Shape item)
        {
            return CriteriaNamesForShape[(int)item];
        }

        /// <summary>
        /// Holds the same first 10 labels as CriteriaItemForCell in the same order, then six more
        /// at 10 to 15, ending with "Cells with Misspelled Words".
        /// </summary>
        public static string[] CriteriaNamesForCell = new string[] {
            "Cells with Certain Values",
            "Cells in Odd Rows",
            "Cells in Even Rows",
            "Every nth Cell",
            "Hidden Cells",
            "Visible Cells",
            "Cells with Comments",
            "Cells with Numbers",
            "Cells with Dates",
            "Cells with Text",
            "Cells with Certain Style",
            "Cells with Errors",
            "Duplicate Values",
            "Cells with Positive Numbers",
            "Cells with Negative Numbers",
            "Cells with Misspelled Words"

        };
        public static string GetCriteriaNameForCell(Enum_Criteria_Item_Cell item)
        {
            return CriteriaNamesForCell[(int)item];
        }

        /// <summary>
        /// readonly stops the field from being pointed at another array, but its elements can still
        /// be assigned.
        /// </summary>
        public static readonly string[] CriteriaNamesForRow = new String[]
            {
            "Rows with Certain Cell Values",
            "Rows with Blank Cells",
            "Odd Rows",
            "Even Rows",
            "Every nth Row",
            "Hidden Row",
            "Visible Row"
            };
        /// <summary>
        /// Row and column lookups share Enum_Criteria_Item_RowsAndColumns, so one value names the
        /// matching row or column wording: value 4 gives "Every nth Row" here and "Every nth
        /// Column" through GetCriteriaNameForCol.
        /// </summary>
        public static string GetCriteriaNameForRow(Enum_Criteria_Item_RowsAndColumns item)
        {
            return CriteriaNamesForRow[(int)item];
        }

        public static string[] CriteriaNamesForColumn = new String[]
            {
            "Columns with Certain Cell Values",
            "Columns with Blank Cells",
            "Odd Columns",
            "Even Columns",
            "Every nth Column",
            "Hidden Column",
            "Visible Column"
            };
        /// <summary>
        /// Both seven-label lists must stay aligned with each other as well as with the shared
        /// enum.
        /// </summary>
        public static string GetCriteriaNameForCol(Enum_Criteria_Item_RowsAndColumns item)
        {
            return CriteriaNamesForColumn[(int)item];
        }
    }
}
