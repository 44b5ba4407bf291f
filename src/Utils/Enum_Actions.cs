namespace ValneTec.Utils
{
    // The action enums of the loop builder and the select box. Each follows its action table in
    // Enum_Definition: values run from 0 in table order. Macro is another name for RunMacro.
    // Names after that have no table entry, so no combo index reaches them.

    public enum Enum_Actions_Cell
    {
        DoNothing,
        ClearContents,
        Clear,
        CopyPaste,
        CutPaste,
        Highlight,
        Style,
        Value,
        ValueOffset,
        Formula,
        FormulaR1C1,
        FormulaOffset,
        FormulaR1C1Offset,
        Comment,
        RowInsert,
        RowDelete,
        RowHide,
        RowUnhide,
        ColumnInsert,
        ColumnDelete,
        ColumnHide,
        ColumnUnhide,
        RunMacro,
        Macro = RunMacro,
        // Checked by FrmLoops.CheckActionIndex; no entry in CellActions.
        右方下移 = 23,
        下方右移,
        重新定位,
        继续循环,
    }

    public enum Enum_Actions_Row
    {
        DoNothing,
        Delete,
        Insert,
        Hide,
        Unhide,
        Clear,
        Highlight,
        AutoFit,
        Resize,
        CopyPaste,
        CutPaste,
        RunMacro,
        Macro = RunMacro,
        NoUsed = 12,
        // Checked by FrmLoops.CheckActionIndex; no entry in RowActions.
        新插入行,
        下方新插入行,
    }

    public enum Enum_Actions_Column
    {
        DoNothing,
        Delete,
        Insert,
        Hide,
        Unhide,
        Clear,
        Highlight,
        AutoFit,
        Resize,
        CopyPaste,
        CutPaste,
        RunMacro,
        Macro = RunMacro,
        NoUsed = 12,
        // Checked by FrmLoops.CheckActionIndex; no entry in ColumnActions.
        新插入列,
        右方新插入列,
    }

    public enum Enum_Actions_Sheet
    {
        DoNothing,
        Delete,
        Protect,
        Unprotect,
        Unhide,
        Hide,
        VeryHidden,
        Rename,
        Move,
        Copy,
        SaveAsPDF,
        SaveAsPDFandEmail,
        SaveAsOwnXLSX,
        SaveASOwnXLSXEmail,
        FreezePanes,
        UnFreezePanes,
        Activate,
        RunMacro,
        Macro = RunMacro,
    }

    /// <summary>
    /// SheetSelectBoxActions; its combo is filled by counting these names, so it has no aliases.
    /// </summary>
    public enum Enum_Actions_Sheet_ForSelectBox
    {
        DoNothing,
        Open,
        Delete,
        Protect,
        Unprotect,
        Unhide,
        Hide,
        VeryHidden,
        SaveAsPDF,
        SaveAsPDFandEmail,
        SaveAsOwnXLSX,
        SaveASOwnXLSXEmail,
        FreezePanes,
        UnFreezePanes,
    }

    public enum Enum_Actions_Workbook
    {
        DoNothing,
        Save,
        SaveAsPDF,
        SaveAsPDFandEmail,
        SaveAndEmail,
        MergeSheetsToThisWorkbook,
        MergeSheetsToActiveWorkbook,
        CloseWithSaving,
        CloseWithoutSaving,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_Shape
    {
        DoNothing,
        Delete,
        Rename,
        Show,
        Hide,
        Select,
        CopyAndPaste,
        Scale,
        RunMacro,
        Macro = RunMacro,
    }

    /// <summary>
    /// ObjectActions, used for charts and tables.
    /// </summary>
    public enum Enum_Actions_Object
    {
        DoNothing,
        Delete,
        Rename,
        Show,
        Hide,
        Select,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_PivotTable
    {
        DoNothing,
        Delete,
        Rename,
        Show,
        Hide,
        Select,
        Refresh,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_Number
    {
        DoNothing,
        Count,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_ArrayItem
    {
        DoNothing,
        SetValue,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_ExternalLinks
    {
        DoNothing,
        BreakLink,
        FindAndReplace,
        RunMacro,
        Macro = RunMacro,
    }

    public enum Enum_Actions_NamedRanges
    {
        DoNothing,
        Delete,
        DeleteError,
        SetCellValue,
        RunMacro,
        Macro = RunMacro,
    }

    /// <summary>
    /// SelectNamedRangeActions; its combo is filled by counting these names, so it has no aliases.
    /// </summary>
    public enum Enum_Actions_SelectNamedRange
    {
        DoNothing,
        GoToRange,
    }
}
