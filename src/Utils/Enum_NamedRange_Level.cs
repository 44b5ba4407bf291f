/*
 * Lists three named-range scopes: sheet level, workbook level, or every name.
 */
namespace ValneTec.Utils
{
    /// <summary>
    /// Enum_Definition.NamedRangeLevels.
    /// </summary>
    public enum Enum_NamedRange_Level
    {
        SheetLevel,
        WorkbookLevel,
        AllNamedRanges,
    }
}
