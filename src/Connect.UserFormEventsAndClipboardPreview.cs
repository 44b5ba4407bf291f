/*
 * Keeps an event menu in the VBA editor in step with the single control selected in a UserForm
 * designer, writes event Sub stubs into a code pane, and shows clipboard history text in a preview
 * dialog. UpdateUserFormEvent reads the selection and classifies it with GetUserFormControlType.
 * Only when the control type changes does it rebuild the popup and call
 * ResetUserFormControlEventMenu, which hides items using a visibility row indexed by the type's
 * enum value. AddEventToCodePane finds or appends a Sub named after the control and event, then
 * puts the cursor inside it. The clipboard members share lstClipboardHistory with the combo box.
 */
using System;
using System.Collections.Generic;
using VBAExtensibility = PelneLia.Interop.VBAExtensibility;

namespace ValneTec
{
public partial class Connect
{
    /// <summary>
    /// 根据当前窗体控件，更新窗体控件事件菜单
    /// </summary>
    private void UpdateUserFormEvent()
    {
// The guard flag stops re-entry while the menu is being rebuilt. It is reset after the try block,
// so an exception swallowed by the empty catch still clears it.
if (bIsUpdatingUserFormEvent) return;
bIsUpdatingUserFormEvent = true;

        try
        {
if (_VBE != null)
{
    if (_VBE.SelectedVBComponent != null)
    {
        //更新Tab顺序设置窗口
        VBAExtensibility.VBComponent cmp = _VBE.SelectedVBComponent;
        // The tab order window is refreshed only while it is visible.
        if (_wndTabOrder != null && _wndTabOrder.Visible)
        {
            _ucTabOrder.SetUserForm(cmp);
        }
        //更新窗口事件菜单
        if (cmp != null)
        {
            switch (cmp.Type)
            {
                case VBAExtensibility.vbext_ComponentType.vbext_ct_MSForm:
                    Microsoft.Vbe.Interop.Forms.UserForm frmDesigner = (Microsoft.Vbe.Interop.Forms.UserForm)cmp.Designer;
                    // Only a single selected control drives the menu; zero or several selected
                    // controls hide it.
                    if (frmDesigner.Selected.Count == 1)
                    {
                        //获取当前用户选择的控件类型   
                        _popupREvent.Visible = true;

                        dynamic ctrl = frmDesigner.Selected.Item(0);
                        ValneTec.Utils.UserFormControlEventManager.UserFormControlType tp = GetUserFormControlType(ctrl);


                        // Rebuilding happens only when the control type changes, so selecting
                        // another control of the same type keeps the current menu and leaves
                        // cmpSelectedOld unchanged.
                        if (selectedCtrlType != tp)
                        {
                            DeleteCommandBarPopup(ref _popupREvent, false);
                            InitEventMenu();
                            //记录选择的控件
                            selectedCtrlType = tp;
                            //根据当前选择的控件，更新Event菜单
                            ResetUserFormControlEventMenu(tp);

                            cmpSelectedOld = cmp;
                        }
                    }
                    else
                    {
                        _popupREvent.Visible = false;
                    }
                    break;
            }
        }
    }
}
        }
        catch { }
        bIsUpdatingUserFormEvent = false;
    }


    /// <summary>
    /// 根据当前窗体控件，重置窗体控件事件菜单
    /// </summary>
    /// <param name="tp"></param>
    private void ResetUserFormControlEventMenu(ValneTec.Utils.UserFormControlEventManager.UserFormControlType tp)
    {
// Type Other hides the whole popup, but the loop below still sets each item's visibility from the
// Other row.
_popupREvent.Visible = tp != ValneTec.Utils.UserFormControlEventManager.UserFormControlType.Other;
int iIndex = 0;
// Both tables are built on first use; ListEventParam is read later by AddEventToCodePane.
if (ValneTec.Utils.UserFormControlEventManager.ListEventVisible == null) ValneTec.Utils.UserFormControlEventManager.InitEventMenuVisible();
if (ValneTec.Utils.UserFormControlEventManager.ListEventParam == null) ValneTec.Utils.UserFormControlEventManager.InitEventParam();
int[] arrVisible = ValneTec.Utils.UserFormControlEventManager.ListEventVisible[(int)tp];
iIndex = 0;
foreach (Microsoft.Office.Core.CommandBarControl ct in _popupREvent.Controls)
{
    if (ct != null)
    {
        // Items are matched to the row by position: the n-th non-null control takes arrVisible[n],
        // where 1 shows it and any other value hides it. The row therefore needs at least as many
        // entries as the popup has controls.
        ct.Visible = arrVisible[iIndex] == 1;
        iIndex++;
    }
}


    }

    private void AddEventToCodePane(VBAExtensibility.CodePane pane, string strCtrlName,
ValneTec.Utils.UserFormControlEventManager.UserFormControlType tp,
ValneTec.Utils.UserFormControlEventManager.UserFormControlEvent ev)
    {
// The parameter list comes from ListEventParam, indexed by the event's enum value. For example,
// control btnOk, event Click and an empty list give the header Sub btnOk_Click().
string strParam = ValneTec.Utils.UserFormControlEventManager.ListEventParam[(int)ev];
string strDefSub = String.Format("Sub {0}_{1}({2})",strCtrlName, ev.ToString(),strParam);
string strCode;

//Add Event Sub
    int iLine = pane.CodeModule.CountOfLines;
    int iIdx = -1;
    // CodeModule lines are 1-based. A line matches if it contains the header anywhere, so a
    // Private or Public prefix still counts as a match.
    for (int i = 1; i <= iLine; i++)
    {
strCode = pane.CodeModule[i ,1];
if (strCode.IndexOf(strDefSub) != -1)
{
    iIdx = i;
    break;
}
    }
    if(iIdx == -1)
    {
// If the module is empty or its last line is blank, no leading newline is added; otherwise a blank
// line separates the new Sub from the code above.
strCode = iLine == 0 ? "" : pane.CodeModule[iLine,1].Trim();
strDefSub = (strCode == "" ? "" : System.Environment.NewLine) + strDefSub;
strDefSub += System.Environment.NewLine + System.Environment.NewLine + "End Sub";
pane.CodeModule.InsertLines(iLine + 1, strDefSub);
iLine += strCode == "" ? 2 : 3;
pane.SetSelection(iLine, 1, iLine, 1);
    }
    else
    {
// For an existing Sub, the cursor goes to the line after its header, unless the header is the
// module's last line.
if (iIdx < iLine) iIdx++;
pane.SetSelection(iIdx, 1, iIdx, 1);
    }
    
    pane.Show();

    }


    /// <summary>
    /// 根据控件对象，取得控件类型
    /// </summary>
    /// <param name="ctrl"></param>
    /// <returns></returns>
    private ValneTec.Utils.UserFormControlEventManager.UserFormControlType GetUserFormControlType(dynamic ctrl)
    {
// Any exception from the dynamic property reads is swallowed, and the result is Other.
try
{
    if(ctrl is Microsoft.Vbe.Interop.Forms.Label)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.Label;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.TextBox)
    {
// DropButtonStyle 1 maps to TextBox and 3 maps to RefEdit; any other value falls through to Other.
int nStyle = ctrl.DropButtonStyle;
if (nStyle == 1) return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.TextBox;
else if (nStyle == 3) return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.RefEdit;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.ComboBox)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.ComboBox;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.ListBox)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.ListBox;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.CheckBox)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.CheckBox;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.OptionButton)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.OptionButton;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.ToggleButton)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.ToggleButton;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.Frame)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.Frame;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.CommandButton)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.CommandButton;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.TabStrip)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.TabStrip;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.MultiPage)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.MultiPage;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.ScrollBar)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.ScrollBar;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.SpinButton)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.SpinButton;
    }
    else if (ctrl is Microsoft.Vbe.Interop.Forms.Image)
    {
return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.Image;
    }
}
        catch { }
        return ValneTec.Utils.UserFormControlEventManager.UserFormControlType.Other;
    }

    /// <summary>
    /// 窗体管理，预览
    /// </summary>
    private void PreviewClipboardText()
    {
if (dlgClipboardPreview == null) return;
if (lstClipboardHistory.Count == 0) return;
// The preview always shows the first history entry.
string strText = lstClipboardHistory[0];
        
// Invoke runs SetText on the thread that owns the dialog's handle.
dlgClipboardPreview.Invoke(
    (System.Windows.Forms.MethodInvoker)delegate
    {
        dlgClipboardPreview.SetText(strText);
    }
);
    }

    private void _cbxClipboardHistory_Change(Microsoft.Office.Core.CommandBarComboBox Ctrl)
    {
if (dlgClipboardPreview == null) return;
int iIndex = _cbxClipboardHistory.ListIndex;
// Combo entry 0 has no history item, and entry i maps to lstClipboardHistory[i - 1]. Unlike
// PreviewClipboardText, this calls SetText directly, without Invoke.
if (iIndex == 0) return;
string strText = lstClipboardHistory[iIndex - 1];
dlgClipboardPreview.SetText(strText);
    }

    public void PreviewClosed()
    {
// Sets the preview button's caption back to the show text after the preview closes.
_buttonPreviewClipboard.Caption = ValneTec.Properties.Resources.Show_Preview;

    }


    /// <summary>
    /// 获取当前活动的CodePane
    /// </summary>
    /// <returns></returns>
    private VBAExtensibility.CodePane GetActiveCodePane()
    {
VBAExtensibility.CodePane pane = _VBE.ActiveCodePane;
// With no active pane, a standard module is picked instead. If there is none, a new one is
// created; if there is one, it is used; if there are several, FrmSelectPane lets the user choose,
// and Cancel yields null.
if (pane == null)
{
    var vbProject = _VBE.ActiveVBProject;
    var vbComponentsSource = new List<VBAExtensibility.VBComponent>();
    foreach (VBAExtensibility.VBComponent item in vbProject.VBComponents)
    {
if (item.Type == VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule)
{
    vbComponentsSource.Add(item);
}
    }
    if (vbComponentsSource.Count == 0)
    {
VBAExtensibility.VBComponent vbComponent = vbProject.VBComponents.Add(VBAExtensibility.vbext_ComponentType.vbext_ct_StdModule);
pane = vbComponent.CodeModule.CodePane;
    }
    else if (vbComponentsSource.Count == 1)
    {
pane = vbComponentsSource[0].CodeModule.CodePane;
    }
    else
    {
ValneTec.Forms.FrmSelectPane dlg = new ValneTec.Forms.FrmSelectPane(vbComponentsSource);
if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
{
    // dlg.Index is used as a position in vbComponentsSource, so the dialog must list the modules
    // in that order.
    pane = vbComponentsSource[dlg.Index].CodeModule.CodePane;
}
else
{
    pane = null;
}
    }
    // Only this fallback path calls Show; an active pane is returned as it is.
    if (pane != null) pane.Show();
}
return pane;
    }

}
}
