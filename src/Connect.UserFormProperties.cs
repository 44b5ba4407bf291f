/*
 * Applies fonts, colours and border settings to a late-bound form control, and reads or writes a
 * form component's properties by name. SetPropertiesOfControl first turns the three colours into
 * integers. It then sets values that depend on the control type, and tries each shared property in
 * its own try block so a control lacking one still gets the rest. Failed writes are ignored, but
 * failed reads throw.
 */
using PelneLia.Interop.Extensibility;
using System.Windows.Forms;
using ValneTec.Utils;
using Newtonsoft.Json.Linq;
using Microsoft.VisualBasic;
using System.Drawing;

namespace ValneTec
{
    /// <summary>
    /// The object for implementing an Add-in.
    /// </summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : IDTExtensibility2 {
        #region properties set sub routine

        private void SetPropertiesOfControl(dynamic ctrl, string type, string fontName, int fontSize, ColorsOfControl colors, string initValue = "")
        {
            int fcolor = ValneTec.Utils.ColorUtils.ColorToInt(colors.forecolor);
            int bkcolor = ValneTec.Utils.ColorUtils.ColorToInt(colors.backcolor);
            int bdcolor = ValneTec.Utils.ColorUtils.ColorToInt(colors.bordercolor);
            // Style is 1 only when the border colour option is checked; text boxes take the
            // opposite special effect, 2 for style 0 and 0 otherwise.
            int style = colors.bCheckedBorderColor ? 1 : 0;
            if (type == VBACtrlNames.TextBox)
            {
                if (style == 0)
                {
                    ctrl.SpecialEffect = 2;
                }
                else {
                    ctrl.SpecialEffect = 0;
                }

                // Because initValue defaults to "", a text box is cleared unless null is passed,
                // while check and option buttons skip the empty string.
                if (initValue != null)
                    ctrl.Value = initValue;
            }

            //comboBox의 Value는 ComboBoy.Text. Value는 read-only
            if (type == VBACtrlNames.ComboBox || type == VBACtrlNames.ListBox)
            {
                //parameter에 string expression이 있는지 검사한다.
                if (ValneTec.Utils.StringUtils.IsExcelRangeString(initValue))
                {
                    // A range string the control rejects leaves RowSource empty instead of
                    // aborting the remaining settings.
                    try {
                        ctrl.RowSource = initValue;
                    }catch{
                        ctrl.RowSource = "";
                    }                
                }
            }

            if (type == VBACtrlNames.CheckBox || type == VBACtrlNames.OptionButton)
            {
                if (initValue != "")
                    ctrl.Value = initValue;
            }

            try
            { ctrl.Font.Name = fontName; }catch {}

            try
            { ctrl.Font.Size = fontSize; }
            catch{}

            try
            { ctrl.BackColor = bkcolor; }
            catch{}

            try
            { ctrl.BorderColor = bdcolor; }
            catch{}
            
            try
            { ctrl.ForeColor = fcolor; }
            catch{}

            try
            { ctrl.BorderStyle = style ; }
            catch{}

        }
        private void SetUserFormProperty(PelneLia.Interop.VBAExtensibility.VBComponent frm, string property, object value)
        {
            try
            { frm.Properties.Item(property).Value = value;}catch{}
        }

        private string GetUserFormProperty(PelneLia.Interop.VBAExtensibility.VBComponent frm, string property)
        {
            // Formatting with {0} turns a null value into an empty string.
            return string.Format("{0}", frm.Properties.Item(property).Value);
        }

        #endregion
    }
}
