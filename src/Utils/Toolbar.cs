namespace ValneTec.Utils
{
    /// <summary>
    /// The add-in's toolbars, for saving and restoring their positions (RegEdit.GetTBPos and
    /// SetTBPosition, which store them under differently numbered keys).
    /// </summary>
    public enum Toolbar
    {
        TB1_Utility,
        TB2_Basic,
        TB3_Experienced,
        TB4_CodeBuilders,
        TB5_NewCustom,
        TB6_Custom,
        TB7_Clipboard,
    }
}
