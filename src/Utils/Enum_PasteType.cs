namespace ValneTec.Utils
{
    /// <summary>
    /// Enum_Definition.PasteTypes; LoopAction fills its combo by counting these names.
    /// </summary>
    public enum Enum_PasteType
    {
        All,
        Values,
        ValuesAndNumberFormats,
        Formulas,
        FormulasAndNumberFormats,
    }
}
