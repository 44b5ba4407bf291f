namespace ValneTec.Utils
{
    /// <summary>
    /// Enum_Definition.ObjectEvents. Connect.CreateMacroToObject writes the events up to
    /// TargetWorksheet into a sheet module and those from ClassModuleObject on into the
    /// workbook's module.
    /// </summary>
    public enum Enum_Object_Event
    {
        CellsValueChange,
        CellsSelectionChange,
        WorksheetActivate,
        WorksheetDeactivate,
        WorkbookOpen,
        WorkbookBeforeClose,
        WorkbookBeforeSave,
        TargetWorksheet = WorksheetDeactivate,
        ClassModuleObject = WorkbookOpen,
    }
}
