namespace ValneTec.Utils
{
    /// <summary>
    /// The menus and builder buttons whose visibility the user can switch (RegEdit keeps the
    /// choice under the Menu_* values) and whose licence tier MenuOptions gives.
    /// </summary>
    public enum SH_MenuItem
    {
        Ifs,
        ForsAndLoops,
        MessageBoxes,
        Text,
        DateTime,
        Files,
        Fxs,
        Events,
        Arrays,
        Tables,
        ProcedureBuilder,
        CopyAndPasteBuilder,
        LoopsBuilder,
        MessageBoxBuilder,
        FormatBuilder,
        ArrayBuilder,
        FileBuilder,
        ClassBuilder,
        PropertyBuilder,
        UserFormBuilder,
        Export,
        EmailSend,
        EmailHandling,
    }
}
