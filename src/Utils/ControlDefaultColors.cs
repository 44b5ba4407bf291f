using System.Drawing;

namespace ValneTec.Utils
{
    /// <summary>
    /// Colours the UserForm builder starts from. Every call returns a new object, which the
    /// caller may change.
    /// </summary>
    public static class ControlDefaultColors
    {
        // The builder's default hover colour (the hover picker's initial value).
        static readonly Color clrHover = Color.FromArgb(33, 115, 70);

        // Excel Online look: white, flat, thin grey borders, green buttons.
        static readonly Color clrOnlineBorder = Color.FromArgb(171, 171, 171);
        static readonly Color clrOnlineButton = Color.FromArgb(33, 115, 70);
        static readonly Color clrOnlineButtonHover = Color.FromArgb(16, 92, 50);

        /// <summary>
        /// The colours MSForms gives a new control of this type, and which colour properties the
        /// type has.
        /// </summary>
        public static ColorsOfControl GetDefaultColors(string ctrlType)
        {
            ColorsOfControl colors = new ColorsOfControl
            {
                forecolor = SystemColors.ControlText,
                backcolor = SystemColors.ButtonFace,
                bordercolor = SystemColors.WindowFrame,
                hovercolor = clrHover,
                bAvailableBorderColor = false,
                bAvailableForeColor = true,
                bAvailableHoverColor = false,
            };

            switch (ctrlType)
            {
                case VBACtrlNames.Label:
                    colors.bAvailableBorderColor = true;
                    break;
                case VBACtrlNames.TextBox:
                case VBACtrlNames.ComboBox:
                case VBACtrlNames.ListBox:
                    colors.forecolor = SystemColors.WindowText;
                    colors.backcolor = SystemColors.Window;
                    colors.bAvailableBorderColor = true;
                    break;
                case VBACtrlNames.Image:
                    colors.bAvailableBorderColor = true;
                    colors.bAvailableForeColor = false;
                    break;
                case VBACtrlNames.CommandButton:
                case VBACtrlNames.ToggleButton:
                    colors.bAvailableHoverColor = true;
                    break;
            }
            return colors;
        }

        /// <summary>
        /// The colours of a control in one of the preset styles; Custom and VBADefault give the
        /// MSForms defaults.
        /// </summary>
        public static ColorsOfControl GetControlColors(string ctrlType, UserFormUIStyle style)
        {
            ColorsOfControl colors = GetDefaultColors(ctrlType);
            if (style != UserFormUIStyle.ExcelOnlineUI) return colors;

            colors.forecolor = Color.Black;
            colors.backcolor = Color.White;
            colors.bordercolor = clrOnlineBorder;
            colors.bCheckedBorderColor = colors.bAvailableBorderColor && ctrlType != VBACtrlNames.Label;
            if (ctrlType == VBACtrlNames.CommandButton || ctrlType == VBACtrlNames.ToggleButton)
            {
                colors.forecolor = Color.White;
                colors.backcolor = clrOnlineButton;
                colors.hovercolor = clrOnlineButtonHover;
                colors.bCheckedHoverColor = true;
            }
            return colors;
        }

        /// <summary>
        /// The colours of the form itself in a preset style.
        /// </summary>
        public static ColorsOfControl GetFormColors(UserFormUIStyle style)
        {
            ColorsOfControl colors = new ColorsOfControl
            {
                forecolor = SystemColors.ControlText,
                backcolor = SystemColors.ButtonFace,
                bordercolor = SystemColors.ButtonFace,
                hovercolor = clrHover,
            };
            if (style == UserFormUIStyle.ExcelOnlineUI)
            {
                colors.forecolor = Color.Black;
                colors.backcolor = Color.White;
                colors.bordercolor = clrOnlineBorder;
            }
            return colors;
        }
    }
}
