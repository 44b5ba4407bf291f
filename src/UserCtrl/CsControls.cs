/*
 * Each preview control takes a PropertiesOfControl through UpdateProperties and applies caption,
 * font and colours through the shared CsControlUtils helpers. Some controls also keep the
 * ColorsOfControl reference so that later painting or mouse events can read the border or hover
 * colours. That field stays null until UpdateProperties runs, and until then no border or hover
 * colour is applied. List controls also receive their item list, which replaces any items they
 * already hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.UserCtrl
{
    // The look-alikes of the MSForms controls that FrmPreviewUserForm places on its preview of
    // the UserForm being built. UpdateProperties applies caption, font and colours as the
    // designer will (Connect.AddNewForm); FrmPreviewUserForm sets position and size.

    internal static class CsControlUtils
    {
        /// <summary>
        /// The form's font for the control; the control keeps its own font if the name or size
        /// is missing.
        /// </summary>
        public static void SetFont(Control ctrl, PropertiesOfControl properties)
        {
            // Both a font name and a positive size are needed. For example, fontsize 0 leaves the
            // control's current font in place.
            if (string.IsNullOrEmpty(properties.fontname) || properties.fontsize <= 0) return;
            // If the Font constructor rejects the values with an ArgumentException, the control
            // simply keeps its font.
            try
            {
                ctrl.Font = new Font(properties.fontname, properties.fontsize);
            }
            catch (ArgumentException)
            {
            }
        }

        public static void SetColors(Control ctrl, PropertiesOfControl properties)
        {
            // When colors is null, the back and fore colours are left as they are. BackColor is
            // always applied when colors exist, but ForeColor only when bAvailableForeColor is
            // set.
            if (properties.colors == null) return;
            ctrl.BackColor = properties.colors.backcolor;
            if (properties.colors.bAvailableForeColor)
                ctrl.ForeColor = properties.colors.forecolor;
        }

        /// <summary>
        /// A caption left empty shows the control name, as on the generated form.
        /// </summary>
        public static string GetCaption(PropertiesOfControl properties)
        {
            // For example, an empty caption on a control named "Label1" gives the text "Label1".
            return string.IsNullOrEmpty(properties.caption) ? properties.name : properties.caption;
        }

        /// <summary>
        /// The single border MSForms draws in BorderColor when the border colour is used.
        /// </summary>
        public static void DrawBorder(Control ctrl, Graphics g, ColorsOfControl colors)
        {
            // The border is drawn after the base painting, as a solid line around the client
            // rectangle in bordercolor.
            if (colors == null || !colors.bCheckedBorderColor) return;
            ControlPaint.DrawBorder(g, ctrl.ClientRectangle, colors.bordercolor, ButtonBorderStyle.Solid);
        }
    }

    public class CsLabel : Label
    {
        /// <summary>
        /// This field is kept for OnPaint. It is null until UpdateProperties runs.
        /// </summary>
        private ColorsOfControl colors = null;

        public void UpdateProperties(PropertiesOfControl properties)
        {
            colors = properties.colors;
            Text = CsControlUtils.GetCaption(properties);
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            // The border depends on the stored colors rather than on a property the Label watches,
            // so a repaint is requested explicitly.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CsControlUtils.DrawBorder(this, e.Graphics, colors);
        }
    }

    public class CsTextBox : TextBox
    {
        public CsTextBox()
        {
            // Multiline lets the box take the designed height.
            Multiline = true;
        }

        public void UpdateProperties(PropertiesOfControl properties)
        {
            // A text box shows initialvalue, not the caption or the name.
            Text = properties.initialvalue;
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            // When the border colour is in use, the box gets a single flat border. In every other
            // case, including null colors, it gets the 3D border.
            BorderStyle = properties.colors != null && properties.colors.bCheckedBorderColor ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
        }
    }

    public class CsComboBox : ComboBox
    {
        public void UpdateProperties(PropertiesOfControl properties, List<string> items)
        {
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            // The combo box has no border colour of its own, so a flat style stands in for the
            // border-colour case.
            FlatStyle = properties.colors != null && properties.colors.bCheckedBorderColor ? FlatStyle.Flat : FlatStyle.Standard;
            // The list is cleared before it is refilled, so repeated calls do not duplicate items.
            // An out-of-range listindex leaves nothing selected after the clear.
            Items.Clear();
            if (items != null) Items.AddRange(items.ToArray());
            // listindex counts the items from 0; -1 selects nothing.
            if (properties.listindex >= 0 && properties.listindex < Items.Count) SelectedIndex = properties.listindex;
        }
    }

    public class CsListBox : ListBox
    {
        public CsListBox()
        {
            // With IntegralHeight off, the list keeps the exact height it is given instead of
            // shrinking to a whole number of rows.
            IntegralHeight = false;
        }

        public void UpdateProperties(PropertiesOfControl properties, List<string> items)
        {
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            BorderStyle = properties.colors != null && properties.colors.bCheckedBorderColor ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            // The list is cleared before it is refilled. A listindex outside the new item count
            // leaves nothing selected.
            Items.Clear();
            if (items != null) Items.AddRange(items.ToArray());
            // listindex counts the items from 0; -1 selects nothing.
            if (properties.listindex >= 0 && properties.listindex < Items.Count) SelectedIndex = properties.listindex;
        }
    }

    public class CsCheckBox : CheckBox
    {
        public void UpdateProperties(PropertiesOfControl properties)
        {
            Text = CsControlUtils.GetCaption(properties);
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            // Only the Flat special effect maps to a flat box. Every other effect uses the
            // standard look.
            FlatStyle = properties.specialeffect == UserFormControlSpecialEffect.Flat ? FlatStyle.Flat : FlatStyle.Standard;
        }
    }

    public class CsOptionButton : RadioButton
    {
        public void UpdateProperties(PropertiesOfControl properties)
        {
            Text = CsControlUtils.GetCaption(properties);
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
            FlatStyle = properties.specialeffect == UserFormControlSpecialEffect.Flat ? FlatStyle.Flat : FlatStyle.Standard;
        }
    }

    public class CsToggleButton : CheckBox
    {
        private ColorsOfControl colors = null;

        public CsToggleButton()
        {
            // Button appearance makes the check box look like a push button that stays pressed
            // while checked.
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public void UpdateProperties(PropertiesOfControl properties)
        {
            colors = properties.colors;
            Text = CsControlUtils.GetCaption(properties);
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
        }

        // The hover colour is shown while the pointer is over the button, as the generated
        // MouseMove code does.
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The hover colour is applied only when it is enabled in the colours.
            if (colors != null && colors.bCheckedHoverColor) BackColor = colors.hovercolor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving always restores backcolor, which also undoes any hover colour.
            if (colors != null) BackColor = colors.backcolor;
        }
    }

    public class CsCommandButton : Button
    {
        /// <summary>
        /// This holds the colours for the hover handling below. It is null until UpdateProperties
        /// runs.
        /// </summary>
        private ColorsOfControl colors = null;

        public void UpdateProperties(PropertiesOfControl properties)
        {
            colors = properties.colors;
            Text = CsControlUtils.GetCaption(properties);
            CsControlUtils.SetFont(this, properties);
            CsControlUtils.SetColors(this, properties);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (colors != null && colors.bCheckedHoverColor) BackColor = colors.hovercolor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (colors != null) BackColor = colors.backcolor;
        }
    }

    public class CsImage : PictureBox
    {
        private ColorsOfControl colors = null;

        public void UpdateProperties(PropertiesOfControl properties)
        {
            // An image has no caption or font, so only the colours and the stored border apply.
            colors = properties.colors;
            CsControlUtils.SetColors(this, properties);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CsControlUtils.DrawBorder(this, e.Graphics, colors);
        }
    }
}
