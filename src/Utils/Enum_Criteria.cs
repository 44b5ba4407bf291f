namespace ValneTec.Utils
{
    // The criteria enums of the loop builder, each in the order of its Enum_Definition table.
    // The By* names of Workbook and Shape are other names used by FrmLoops; those that have no
    // table entry get values past the table, so no combo index reaches them.

    public enum Enum_Criteria_Item
    {
        Value,
        ValueOffset1Col,
        Name,
        Type,
        Link,
    }

    public enum Enum_Criteria_Item_Cell
    {
        Value,
        Odd,
        Even,
        nth,
        Hidden,
        Visible,
        Comment,
        Number,
        Date,
        Text,
        Style,
        Errors,
        Dups,
        PositiveNumber,
        NegativeNumber,
        MisspelledWords,
    }

    /// <summary>
    /// Shared by CriteriaNamesForRow and CriteriaNamesForColumn.
    /// </summary>
    public enum Enum_Criteria_Item_RowsAndColumns
    {
        Value,
        Blank,
        Odd,
        Even,
        nth,
        Hidden,
        Visible,
    }

    public enum Enum_Criteria_Item_Sheet
    {
        SheetByName,
        SheetByPosition,
        AllSheets,
        AllExceptActive,
        EmptySheets,
        NonEmptySheets,
    }

    public enum Enum_Criteria_Item_WorkBook
    {
        Name,
        AllWorkbook,
        AllExceptThisWorkbook,
        AllExceptActiveWorkbook,
        ByName = Name,
        ByOtherBook = AllExceptThisWorkbook,
        ActiveBook = AllExceptActiveWorkbook,
        ByPosition = 4,
    }

    public enum Enum_Criteria_Item_Shape
    {
        Name,
        Type,
        AllOnActiveSheet,
        AllInWorkbook,
        ByName = Name,
        ByShapeType = Type,
        ByClickMacro = 4,
        ByWidth,
    }
}
