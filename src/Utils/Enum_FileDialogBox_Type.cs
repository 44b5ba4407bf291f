namespace ValneTec.Utils
{
    /// <summary>
    /// Enum_Definition.FileDialogBoxTypes; FrmMsgBoxBuilder fills its combo by counting these
    /// names.
    /// </summary>
    public enum Enum_FileDialogBox_Type
    {
        FilePicker,
        FolderPicker,
        OpenFiles,
        SaveAs,
    }
}
