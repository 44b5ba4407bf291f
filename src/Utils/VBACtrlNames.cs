namespace ValneTec.Utils
{
    /// <summary>
    /// Names of the MSForms control types the UserForm builder offers. Each is the middle part of
    /// the control's ProgID, so "Forms." + name + ".1" adds it to a form designer.
    /// </summary>
    public static class VBACtrlNames
    {
        public const string Label = "Label";
        public const string TextBox = "TextBox";
        public const string ComboBox = "ComboBox";
        public const string ListBox = "ListBox";
        public const string CheckBox = "CheckBox";
        public const string OptionButton = "OptionButton";
        public const string ToggleButton = "ToggleButton";
        public const string CommandButton = "CommandButton";
        public const string Image = "Image";
    }
}
