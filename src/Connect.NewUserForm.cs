/*
 * Creates a new VBA UserForm in the active VB project and fills it from caller-supplied control
 * descriptions. Form-level settings go through SetUserFormProperty and the dynamic designer
 * object. Each described control is then added through the same designer, followed by a fixed
 * OK/Cancel button pair built from the first two entries of a second list. SetPropertiesOfControl
 * applies font and colors to each control. InsertInitialCode receives the same lists and display
 * options to fill the form's code pane before the form is activated.
 */
namespace ValneTec
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using PelneLia.Interop.Extensibility;
    using PelneLia.Interop.VBAExtensibility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.Serialization.Formatters;
    using System.Windows.Forms;

    using ValneTec.Utils;

    using ValneTec;

    public partial class Connect : IDTExtensibility2
    {
        public void AddNewForm(
            string formName, string formTitle, 
            List<PropertiesOfControl> lstPropertiesOfControl, 
            List<PropertiesOfControl> lstPropertiesOfOkCancel, 
            int foreColor, int backColor, int borderColor, 
            string fontName, int fontSize, 
            int nWidth, int nHeight, UserFormDisplayOptions displayOptions)
        {
            selectedCtrlType = UserFormControlEventManager.UserFormControlType.Other;
            // The new component starts with a default name, which is replaced by formName only
            // after the size and display options are applied.
            VBComponent userForm = this.activeVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_MSForm);
            // Only an empty title falls back to the form name; a null title is passed on
            // unchanged.
            if (formTitle == "")
                formTitle = formName;

            // The designer is used late-bound, so the member names below are resolved only at run
            // time.
            dynamic designer = userForm.Designer;
            
            string sHeight = GetUserFormProperty(userForm, "Height");
            int nHeightDefault = Convert.ToInt32(sHeight);
            
            // apply designer options, e.g. size
            SetUserFormProperty(userForm, "Caption", formTitle);
            SetUserFormProperty(userForm, "Width", nWidth);
            SetUserFormProperty(userForm, "Height", nHeight);
            SetUserFormProperty(userForm, "BorderStyle", 1); // None = 0, Single = 1
            
            // apply display options
            if (displayOptions.bModeless)
            {
                // Modal display is the default, so ShowModal is written only when a modeless form
                // is requested.
                SetUserFormProperty(userForm, "ShowModal", false);
            }
            
            // construct the UserForm
            userForm.Name = formName;
            designer.ForeColor = foreColor;
            designer.BackColor = backColor;
            designer.BorderColor = borderColor;
            designer.Font.Name = fontName;
            designer.Font.Size = fontSize;

            // construct the controls
            foreach (PropertiesOfControl item in lstPropertiesOfControl)
            {
                // The type string is spliced into a ProgID: a type of "Label" yields
                // "Forms.Label.1".
                dynamic control = designer.Controls.Add("Forms." + item.type + ".1");
                control.Name = item.name;
                if (item.type == VBACtrlNames.Label
                    || item.type == VBACtrlNames.CommandButton
                    || item.type == VBACtrlNames.ToggleButton)
                {
                    // An empty caption falls back to the control's name, so a Label named lblInfo
                    // with caption "" shows "lblInfo".
                    control.Caption = (item.caption == "") ? item.name : item.caption;
                }
                else if (item.type == VBACtrlNames.CheckBox
                    || item.type == VBACtrlNames.OptionButton)
                {
                    control.Caption = (item.caption == "") ? item.name : item.caption;

                    // make checkbox FLAT
                    if (item.specialeffect == UserFormControlSpecialEffect.Flat) // flat = 0
                        control.SpecialEffect = 0;
                }
                else if (item.type == VBACtrlNames.TextBox)
                {
                    // A TextBox starts with its own name as text. Types not matched above get no
                    // caption or text.
                    control.Text = item.name;
                }

                control.Left = item.left;
                control.Top = item.top;
                control.Width = item.width;
                control.Height = item.height;

                SetPropertiesOfControl(control, item.type, fontName, fontSize, item.colors, item.initialvalue);
            }

            // CONSTRUCT THE OK/CANCEL PAIR
            PropertiesOfControl cOK, cCancel;
            // The list must hold at least two entries, or the List indexer throws before any
            // buttons are added.
            cOK = lstPropertiesOfOkCancel[0];
            cCancel = lstPropertiesOfOkCancel[1];

            ColorsOfControl colors;
            colors = ControlDefaultColors.GetDefaultColors(VBACtrlNames.CommandButton);

            dynamic control2 = designer.Controls.Add("Forms.CommandButton.1");
            control2.Left = cOK.left;
            control2.Top = cOK.top;
            control2.Width = cOK.width;
            control2.Height = cOK.height;
            // The captions are fixed here, whatever caption the OK/Cancel entries carry.
            control2.Caption = "Ok";
            control2.Name = cOK.name;

            // Unlike the loop above, no initial value is passed for the buttons.
            SetPropertiesOfControl(control2, VBACtrlNames.CommandButton, fontName, fontSize, cOK.colors);

            dynamic control3 = designer.Controls.Add("Forms.CommandButton.1");
            control3.Left = cCancel.left;
            control3.Top = cCancel.top;
            control3.Width = cCancel.width;
            control3.Height = cCancel.height;
            control3.Caption = "Cancel";
            control3.Name = cCancel.name;

            SetPropertiesOfControl(control3, VBACtrlNames.CommandButton, fontName, fontSize, cCancel.colors);

            CodePane codePane = userForm.CodeModule.CodePane;
            // The code pane exists only once the component has been added, and the generated code
            // receives the same control lists used to build the designer.
            InsertInitialCode(codePane, lstPropertiesOfControl, lstPropertiesOfOkCancel, displayOptions);
            userForm.Activate();
        }

    }

}
