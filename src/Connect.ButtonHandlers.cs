/*
 * Handles the command bar buttons that this add-in adds to the VBA editor. They insert code (event
 * procedures for a selected UserForm control, built-in snippets, custom snippets read from XML,
 * clipboard history entries) into the active code pane, and they also manage a clipboard preview
 * dialog, show code-library context menus, close editor windows, move back and forward through
 * saved positions and run the editor's own bookmark commands. Many handlers begin with IsInvalid()
 * and return at once when it is true. They share state held on Connect: _VBE, dlgClipboardPreview,
 * the _cbxClipboardHistory combo box kept in step with lstClipboardHistory, customCodeXml,
 * dicCodeLib and curPsIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Design;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop.Forms;
using Timer = System.Timers.Timer;
using System.Diagnostics;
using System.Reflection;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.ComponentModel;
using ValneTec.Forms;
using System.Threading;
using ValneTec.Utils;
using PelneLia.Interop.VBAExtensibility;
using PelneLia.Interop.Extensibility;
using ValneTec.Properties;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ValneTec
{
    /// <summary>
    ///   The object for implementing an Add-in.
    /// </summary>
    /// <seealso class='IDTExtensibility2' />
    public partial class Connect: IDTExtensibility2
    {
        private void _buttonEvent_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;

            if ( _VBE == null )
                return;

            // Visual Basic for Applications (VBA) editor object
            VBComponent currentVBComponent = _VBE.SelectedVBComponent; 
            if ( currentVBComponent == null )
                return;

            // Event procedures can only be generated for UserForm components, whose Designer is
            // cast to UserForm below; modules and classes end the handler here.
            if ( currentVBComponent.Type != vbext_ComponentType.vbext_ct_MSForm )
                return;
            UserForm userForm = (UserForm) currentVBComponent.Designer;
            if ( userForm == null || userForm.Selected == null ) // no selected controls
                return;

            // Only a single selected control is handled; when several controls are selected, the
            // click does nothing.
            if ( userForm.Selected.Count == 1 ) // one control selected
            {
                // control selected
                dynamic select_item = userForm.Selected.Item( 0 );
                string controlName = select_item.Name;

                // determine the control type
                UserFormControlEventManager.UserFormControlType controlType = this.GetUserFormControlType( select_item );

                // The button's Tag carries the numeric value of the UserFormControlEvent to
                // generate, so each event button maps to one enum member. A non-numeric tag makes
                // Convert.ToInt32 throw, and this handler has no try/catch.
                int tag = System.Convert.ToInt32( Ctrl.Tag );

                UserFormControlEventManager.UserFormControlEvent ufce = (UserFormControlEventManager.UserFormControlEvent) tag;
                           
                // add event to code
                CodePane pane = currentVBComponent.CodeModule.CodePane;
                AddEventToCodePane( pane, controlName, controlType, ufce );
            }
        }/*  End Method _buttonEvent_Click  */

        private void _buttonPreviewClipboard_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            // The preview dialog is created once and then reused; the else branch below only hides
            // it, so its state survives between show and hide.
            if ( dlgClipboardPreview == null )
            {
                dlgClipboardPreview = new FrmClipboardPreview( this );
            }

            // The button caption doubles as the toggle state. A caption equal to the current
            // Show_Preview resource means the dialog is hidden, and the caption is flipped on each
            // click.
            if ( Ctrl.Caption == ValneTec.Properties.Resources.Show_Preview)
            {
                dlgClipboardPreview.ReApplyResources();

                Ctrl.Caption = ValneTec.Properties.Resources.Hide_Preview;
                RestoreFormLocation( dlgClipboardPreview );
                // Showing with the editor's main window as owner keeps the dialog above that
                // window instead of free-floating.
                IWin32Window mainWindow = GetMainWindowHandle();
                dlgClipboardPreview.Show( mainWindow );

                // Calls the history combo box change handler directly, with no control argument,
                // so its selection-change work also runs right after the dialog appears.
                _cbxClipboardHistory_Change( null );
            }
            else
            {
                // Save the location of the Dialog
                SaveFormLocation( dlgClipboardPreview );
                Ctrl.Caption = ValneTec.Properties.Resources.Show_Preview;
                dlgClipboardPreview.Hide();
            }
        }/*  End Method _buttonPreviewClipboard_Click  */

        private void _buttonPasteFromClipboardHistory_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            try
            {
                CommandBarComboBox cbxClipboardHistory = _cbxClipboardHistory as CommandBarComboBox;
                int curIdx = cbxClipboardHistory.ListIndex;
                // CommandBarComboBox.ListIndex is 1-based and 0 means nothing is selected, so
                // index 0 is skipped and the list lookup below subtracts one (ListIndex 1 reads
                // lstClipboardHistory[0]).
                if ( curIdx == 0 )
                {
                    return;
                }

                // "Code" window is active
                CodePane codePane = GetActiveCodePane();
                if ( codePane == null )
                {
                    return;
                }

                string text = lstClipboardHistory[curIdx - 1];
                InsertLine( codePane, text );
            }
            catch ( Exception ex )
            {
                // The full exception text goes to the log, while the user only sees the short
                // message.
                LogFile.WriteLineEx( "Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString() );
                MessageBox.Show( ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        }/*  End Method _buttonPasteFromClipboardHistory_Click  */

        private void _buttonClearClipboardHistory_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            // The system clipboard is emptied only when it holds text. The combo box items and
            // lstClipboardHistory are cleared together so the ListIndex-1 mapping used when
            // pasting stays aligned.
            if ( System.Windows.Forms.Clipboard.ContainsText() )
                System.Windows.Forms.Clipboard.Clear();
            CommandBarComboBox cbxClipboardHistory = _cbxClipboardHistory as CommandBarComboBox;
            cbxClipboardHistory.Clear();
            lstClipboardHistory.Clear();
            if ( dlgClipboardPreview == null )
                return;
            dlgClipboardPreview.SetText( "" );
        }/*  End Method _buttonClearClipboardHistory_Click  */

        private void _myButton_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            // Logs entry into the handler, naming its declaring type and method through a
            // StackFrame.
            LogFile.WriteLineEx( "Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString() );

            try
            {
                string text = PlaceholderReplace( Ctrl.Tag );
                // "Code" window is active
                CodePane codePane = GetActiveCodePane();

                // The button's grandparent popup is the menu folder it lives in, and that folder's
                // caption decides how insertion is handled.
                CommandBarPopup commandBarFolder = Ctrl.Parent.Parent as CommandBarPopup;
                string commandBarFolderName = commandBarFolder.Caption;

                if ( codePane != null )
                {
                    // For the Fxs folder, insertion is refused while the caret is inside an
                    // existing Sub or Function, as reported by IsInSuborFunc. The start and end
                    // lines it returns are not used here.
                    if ( commandBarFolderName == ValneTec.Properties.Resources.Fxs) // Events or Properties
                    {
                        int startLine;
                        int endLine;
                        if ( IsInSuborFunc( codePane, out startLine, out endLine ) )
                        {
                            MessageBox.Show( ValneTec.Properties.Resources.Sub_or_Function_can_t_be_creat);
                        }
                        else
                        {
                            InsertLine( codePane, text );
                        }
                    }
                    else if ( commandBarFolderName == ValneTec.Properties.Resources.Custom_Code) // "Custom Code"
                    {
                        InsertLine( codePane, text );
                    }
                    else
                    {
                        InsertLine( codePane, text );
                    }
                }
            }
            catch ( System.Exception ex )
            {
                LogFile.WriteLineEx( "Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString() );
                MessageBox.Show( ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        }/*  End Method _myButton_Click  */

        private void _myCustomButton_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;

            LogFile.WriteLineEx( "Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString() );
            try
            {
                string contolName = Ctrl.Caption;
                // The Add_Folder entry is a folder command, not a snippet, so clicking it inserts
                // nothing.
                if ( contolName == ValneTec.Properties.Resources.Add_Folder )
                    return;

                string text = Ctrl.Tag;
                XmlElement root = customCodeXml.Root;
                // The Tag holds the id of the snippet's node in customCodeXml, and an empty tag is
                // passed on as an empty id.
                var id = Ctrl.Tag == "" ? "" : Ctrl.Tag;
                XmlNode targetNode = XmlUtils.GetNodeById( root, id );
                // Only an exact match with MaxCountOfCustomCode blocks insertion and shows a
                // warning.
                if ( XmlUtils.GetCountOfCodes( targetNode ) == CustomCodeLimitation.MaxCountOfCustomCode )
                {
                    MessageBox.Show( MsgUtils.OverflowCountOfCustomCode, ValneTec.Properties.Resources.Warning, MessageBoxButtons.OK );
                    return;
                }
                // The inserted text is the XML node's InnerText, which replaces the Tag value
                // assigned above.
                text = targetNode.InnerText;
                // "Code" window is active
                CodePane codePane = GetActiveCodePane();

                CommandBarPopup commandBarFolder = Ctrl.Parent.Parent as CommandBarPopup;
                string commandBarFolderName = commandBarFolder.Caption;
                if ( codePane != null )
                {
                    if ( commandBarFolderName == ValneTec.Properties.Resources.Fxs ) // Events or Properties
                    {
                        int startLine;
                        int endLine;
                        if ( IsInSuborFunc( codePane, out startLine, out endLine ) )
                        {
                            MessageBox.Show( ValneTec.Properties.Resources.Sub_or_Function_can_t_be_creat0 );
                        }
                        else
                        {
                            InsertLine( codePane, text );
                        }
                    }
                    else if ( commandBarFolderName == ValneTec.Properties.Resources.Custom_Code ) // "Custom Code"
                    {
                        InsertLine( codePane, text );
                    }
                    else
                    {
                        InsertLine( codePane, text );
                    }
                }
            }
            catch ( Exception ex)
            {
                LogFile.WriteLineEx( "Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString() );
                MessageBox.Show( ex.Message, ValneTec.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        }/*  End Method _myCustomButton_Click  */

        private void _buttonMenuCodeLibs_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;

            // The tag has the form written at the end of this method, "[menu1,menu2]:culture". For
            // example, "[A,B]:en-US" gives partMenu "A,B", menus {"A","B"}, firstMenu "A" and lang
            // "en-US". A tag without a colon part leaves lang empty.
            string tag = Ctrl.Tag;
            string[] tagParts = StringUtils.SplitByColon( tag );
            string partMenu = tagParts[0].Trim().Trim( '[' ).Trim( ']' );
            string[] menus = StringUtils.SplitByComma( partMenu );
            string firstMenu = menus[0];
            string lang = "";
            if ( tagParts.Length > 1 )
                lang = tagParts[1]; // Language when the menu was loaded.

            // One ContextMenuStrip is cached per first menu name and kept across clicks, so the
            // menu is only built when needed.
            if ( this.dicCodeLib == null )
                this.dicCodeLib = new Dictionary<string, ContextMenuStrip>();
            if ( !this.dicCodeLib.ContainsKey( firstMenu ) )
                this.dicCodeLib[firstMenu] = new ContextMenuStrip();

            ContextMenuStrip contextMenuStrip = this.dicCodeLib[firstMenu];
            // The menu is rebuilt when the culture stored in the tag differs from the current one.
            // This also covers the first click, when lang is empty. The old items and their
            // CodeLibraryMenuItem_Click handlers are removed first, and then each menu name is
            // added again.
            if ( lang != this.CultureName )
            {
                RemoveContextMenuStrip( ref contextMenuStrip, CodeLibraryMenuItem_Click );
                string newTag = "";
                for ( int i = 0; i < menus.Length; i++ )
                {
                    string menu = menus[i];
                    SetRecurceMenuButton( contextMenuStrip, menu, null );
                    // Rebuilds the comma-separated list in its original order, so the tag written
                    // below round-trips through the parsing above.
                    newTag = (i == 0) ? menu : newTag + "," + menu;
                }
                // Stamping the current culture into the tag means later clicks reuse the cached
                // strip until the culture changes.
                Ctrl.Tag = "[" + newTag + "]:" + this.CultureName;
            }

            // CommandBarControl Left and Top are screen coordinates, so the menu opens just below
            // the button's bottom edge.
            contextMenuStrip.Show( Ctrl.Left, Ctrl.Top + Ctrl.Height );
        }/*  End Method _buttonMenuCodeLibs_Click  */

        private void _buttonProcedure_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            this.Procedure();
        }/*  End Method _buttonProcedure_Click  */

        private void _buttonSetting_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            this.SettingShow();
        }/*  End Method _buttonSetting_Click  */

        private void _buttonCloseAllWindows_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            // Only code windows and designer windows are closed; other editor windows such as
            // explorers stay open.
            foreach ( Window window in _VBE.Windows )
            {
                if ( window.Type == vbext_WindowType.vbext_wt_CodeWindow || window.Type == vbext_WindowType.vbext_wt_Designer )
                {
                    window.Close();
                }
            }
        }/*  End Method _buttonCloseAllWindows_Click  */

        private void _buttonCloseAllWindowsExceptActive_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            Window tmpWindow = _VBE.ActiveWindow;
            string text = tmpWindow.Caption;
            foreach ( Window window in _VBE.Windows )
            {
                if ( window.Type == vbext_WindowType.vbext_wt_CodeWindow || window.Type == vbext_WindowType.vbext_wt_Designer )
                {
                    // The active window is recognised by its caption, so any other code or
                    // designer window with the same caption is kept open too.
                    if ( window.Caption != text )
                    {
                        window.Close();
                    }
                }
            }
        }/*  End Method _buttonCloseAllWindowsExceptActive_Click  */

        private void _buttonBack_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            // The shared curPsIndex is decremented before GotoCodePane reads it, so the new
            // position persists. There is no range check in this handler.
            this.GotoCodePane( --curPsIndex );
        }/*  End Method _buttonBack_Click  */

        private void _buttonForward_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            // Same as Back, but the index is incremented first.
            this.GotoCodePane( ++curPsIndex );
        }/*  End Method _buttonForward_Click  */

        private void _buttonToggleBookmark_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            try
            {
                // Reaches the editor's built-in Toggle Bookmark command by walking the first
                // command bar through the "edit" and "Bookmarks" controls by caption. Any failed
                // lookup or execution is swallowed by the empty catch, so the click then does
                // nothing.
                dynamic editbar = _VBE.CommandBars[1].Controls["edit"];
                dynamic bookmarks = editbar.Controls["Bookmarks"];
                CommandBarButton toggleBookmarkButton = bookmarks.Controls["Toggle Bookmark"];
                toggleBookmarkButton.Execute();
            }
            catch { }
        }

        private void _buttonNextBookmark_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            try
            {
                dynamic editbar = _VBE.CommandBars[1].Controls["edit"];
                dynamic bookmarks = editbar.Controls["Bookmarks"];
                CommandBarButton nextBookmarkButton = bookmarks.Controls["Next Bookmark"];
                // The editor disables Next Bookmark when it cannot run, so it is only executed
                // while Enabled is true.
                if ( nextBookmarkButton.Enabled )
                    nextBookmarkButton.Execute();
            }
            catch { }
        }

        private void _buttonDebug_Click( CommandBarButton Ctrl, ref bool CancelDefault )
        {
            if ( IsInvalid() )
                return;
            this.ButtonDebug_Click();
        }/*  End Method _buttonDebug_Click  */

    }/*  End Class Connect  */

}/*  End Namespace ValneTec  */
