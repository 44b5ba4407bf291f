/*
 * Builds a selection dialog inside the active VBA project: it adds a new MSForm component, names
 * and captions it, then uses the form designer to place a prompt label, an item list box and OK
 * and Cancel buttons at fixed positions.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ComponentModel;

using VBIDE = PelneLia.Interop.VBAExtensibility;
using Microsoft.Win32;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;
using Newtonsoft.Json;

namespace ValneTec
{
    /// <summary>
    /// The object for implementing an Add-in.
    /// </summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect : Object, PelneLia.Interop.Extensibility.IDTExtensibility2
    {
#region "Subroutines"
        private VBIDE.VBComponent CreateUserFormForSelectBox(string formname, string title, string prompt, bool bIsMultipleSelection)
        {
			VBIDE.VBProject project = _VBE.ActiveVBProject;
			// The component is added to whichever project is active at call time.
			VBIDE.VBComponent UserForm = project.VBComponents.Add(VBIDE.vbext_ComponentType.vbext_ct_MSForm);
			UserForm.Name = formname;
			// Only an exact empty string triggers the placeholder caption; the prompt below
			// follows the same rule.
			SetUserFormProperty(UserForm, "Caption", title == "" ? "Select Item" : title);
			dynamic obj = UserForm.Designer;
			dynamic dlabel = obj.Controls.Add("Forms.Label.1");
			dlabel.Left = 6;
			dlabel.Top = 6;
			dlabel.Width = 222;
			dlabel.Height = 30;
			dlabel.Caption = prompt == "" ? "Prompt" : prompt;
			dlabel.Name = "lblPrompt";
			dynamic dlist = obj.Controls.Add("Forms.ListBox.1");
			dlist.Left = 6;
			// The list starts 6 below the label's bottom (6 + 30 = 36), and the buttons at 126 sit
			// 12 below the list's bottom (42 + 72 = 114).
			dlist.Top = 42;
			dlist.Width = 222;
			dlist.Height = 72;
			// In MSForms, MultiSelect 2 is extended (Shift/Ctrl) selection and 0 is single
			// selection.
			dlist.MultiSelect = bIsMultipleSelection ? 2 : 0;
			dlist.Name = "lstItem";
			dynamic dbtnOK = obj.Controls.Add("Forms.CommandButton.1");
			dbtnOK.Left = 72;
			dbtnOK.Top = 126;
			dbtnOK.Width = 72;
			dbtnOK.Height = 24;
			dbtnOK.Caption = "OK";
			dbtnOK.Name = "btnOK";
			dynamic dbtnCancel = obj.Controls.Add("Forms.CommandButton.1");
			// Cancel ends at 156 + 72 = 228, the same right edge as the label and list (6 + 222),
			// leaving a gap of 12 after OK (72 + 72 = 144).
			dbtnCancel.Left = 156;
			dbtnCancel.Top = 126;
			dbtnCancel.Width = 72;
			dbtnCancel.Height = 24;
			dbtnCancel.Caption = "Cancel";
			dbtnCancel.Name = "btnCancel";
			// The caller can reach the controls by the names set above: lblPrompt, lstItem, btnOK
			// and btnCancel.
			return UserForm;
		}
#endregion
    }
}
