namespace ValneTec.Utils
{
    /// <summary>
    /// One control of a UserForm made by the UserForm builder. Positions and sizes are in points,
    /// as the form designer takes them.
    /// </summary>
    public class PropertiesOfControl
    {
        public string name = "";
        /// <summary>One of VBACtrlNames.</summary>
        public string type = "";
        public string caption = "";
        /// <summary>Literal, braced list ({"a", "b"}) or range address.</summary>
        public string initialvalue = "";
        /// <summary>Initial item of a list control; -1 for none.</summary>
        public int listindex = -1;
        /// <summary>0 writes the value to a variable, 1 to a range; negative marks an invalid output.</summary>
        public int outputtype = 0;
        public string outputvalue = "";
        public ColorsOfControl colors = null;
        public UserFormControlSpecialEffect specialeffect = UserFormControlSpecialEffect.Sunken;
        public string fontname = "";
        public int fontsize = 0;
        public int left = 0;
        public int top = 0;
        public int width = 0;
        public int height = 0;
    }

    /// <summary>
    /// Colours of one control. The bAvailable* flags tell whether the control type has that
    /// property; the bChecked* flags whether the border colour and the hover colour are used.
    /// </summary>
    public class ColorsOfControl
    {
        public System.Drawing.Color forecolor;
        public System.Drawing.Color backcolor;
        public System.Drawing.Color bordercolor;
        public System.Drawing.Color hovercolor;
        public bool bCheckedBorderColor = false;
        public bool bCheckedHoverColor = false;
        public bool bAvailableBorderColor = false;
        public bool bAvailableForeColor = true;
        public bool bAvailableHoverColor = false;
    }

    public enum UserFormUIStyle
    {
        VBADefault,
        ExcelOnlineUI,
        Custom,
    }

    /// <summary>
    /// MSForms fmSpecialEffect values.
    /// </summary>
    public enum UserFormControlSpecialEffect
    {
        Flat = 0,
        Raised = 1,
        Sunken = 2,
        Etched = 3,
        Bump = 6,
    }
}
