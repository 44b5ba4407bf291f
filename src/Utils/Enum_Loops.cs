namespace ValneTec.Utils
{
    /// <summary>
    /// What the loop builder loops through, in the order of Enum_Definition.LoopNames (and of
    /// TotalActions, which is parallel to it).
    /// </summary>
    public enum Enum_Loops
    {
        Cells,
        Rows,
        Columns,
        Sheets,
        Workbooks,
        Shapes,
        Charts,
        PivotTables,
        Tables,
        Numbers,
        ArrayItems,
        ExternalLinks,
        NamedRanges,
    }
}
