namespace ValneTec.DataModels
{
    /// <summary>
    /// Compared in FrmLoops.GenerateCode with the index CheckActionIndex returns. That is -1
    /// unless an action outside the action tables is chosen, which no combo allows, so these
    /// never match and every cell loop is written as For Each.
    /// </summary>
    public enum Enum_Criteria_Cell
    {
        ByFont,
        ByFontSize,
        ByFontStyle,
        ByFontColor,
    }
}
