namespace ValneTec.Utils
{
    /// <summary>
    /// Layout values of the UserForm builder, in points.
    /// </summary>
    public static class UserFormDefaultOption
    {
        // Difference between a form's outer and inner size; -1 until first set.
        public static int WidthGap = -1;
        public static int HeightGap = -1;

        public const int MarginLeft = 12;
        public const int MarginTop = 12;
        public const int MarginRight = 12;
        public const int MarginBottom = 12;
        // Two grid steps: with auto height, the builder's layout (SetAutoPosition) places the last
        // control above the button row only when TitleHeight + a button's height <= a control's
        // height + 2.5 * LineSpace (22 + 24 <= 18 + 30).
        public const int LineSpace = 12;
        public const int TitleHeight = 22;
        public const int GapOfOkCancel = 6;

        /// <summary>
        /// The size the MSForms designer gives a new control of this type.
        /// </summary>
        public static CtrlSize GetDefaultSize(string ctrlType, bool bDefault)
        {
            switch (ctrlType)
            {
                case VBACtrlNames.CommandButton:
                    return new CtrlSize(72, 24);
                case VBACtrlNames.CheckBox:
                case VBACtrlNames.OptionButton:
                case VBACtrlNames.ToggleButton:
                    return new CtrlSize(108, 18);
                case VBACtrlNames.ListBox:
                case VBACtrlNames.Image:
                    return new CtrlSize(72, 72);
                default:
                    // Label, TextBox, ComboBox
                    return new CtrlSize(72, 18);
            }
        }
    }

    public class CtrlSize
    {
        public int width;
        public int height;

        public CtrlSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>
    /// Where and how the generated UserForm is shown.
    /// </summary>
    public class UserFormDisplayOptions
    {
        public bool bAutoLocation = true;
        public bool bCenterOnScreen = true;
        public bool bModeless = false;
        public int Left = 0;
        public int Top = 0;
    }
}
