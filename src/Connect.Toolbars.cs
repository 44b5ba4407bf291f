/*
 * Builds the add-in's seven VBE toolbars, its items on the editor's own context menus and the
 * custom code menus read from XML, and deletes them all again when the add-in shuts down. Every
 * button goes through SetUpButton, which sets its caption and tooltip, attaches its Click handler
 * and files it in a tracking list. Each button is also kept in a field or given a tag, so that
 * shared handlers can tell buttons apart and shutdown can reach it. ShutdownAddIn undoes this
 * control by control, passing each one the same handler it was given, and deletes the toolbars
 * themselves last. The custom code menus are rebuilt from customCodeXml by SetCustomCode and
 * emptied by RecurceDeleteSubMenu, which reads the tracking lists to decide which handler to
 * detach. Toolbar rows and left edges are stored by SaveToolbarPosition at the start of shutdown,
 * while the toolbars still exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Office.Core;
using ValneTec.Utils;
using ValneTec.Properties;
using PelneLia.Interop.Extensibility;

namespace ValneTec
{
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Adds a button with its caption, tooltip and Click handler at the end of a toolbar, and
        /// tracks it in _listControls.
        /// </summary>
        private CommandBarButton AddButton(CommandBar commandBar, string strCaption, string strDescription,
            _CommandBarButtonEvents_ClickEventHandler handler)
        {
            // The two overloads differ only in the parent given to AddCommandBarButton. Every
            // button they make joins _listControls, while the custom code buttons go through
            // SetUpButton into their own lists instead.
            return SetUpButton(AddCommandBarButton(commandBar), strCaption, strDescription, handler, _listControls);
        }

        /// <summary>
        /// The same as above for a button inside a popup menu.
        /// </summary>
        private CommandBarButton AddButton(CommandBarPopup popup, string strCaption, string strDescription,
            _CommandBarButtonEvents_ClickEventHandler handler)
        {
            return SetUpButton(AddCommandBarButton(popup), strCaption, strDescription, handler, _listControls);
        }

        /// <summary>
        /// Gives a new button its caption, tooltip and Click handler, and adds it to the list that
        /// tracks it, if any.
        /// </summary>
        private CommandBarButton SetUpButton(CommandBarButton button, string strCaption, string strDescription,
            _CommandBarButtonEvents_ClickEventHandler handler, List<CommandBarControl> list = null)
        {
            // Callers keep the returned button in a field or set its Tag on it, because that
            // reference is how the button is found again at shutdown.
            SetControlCaptionAndDescription(button, strCaption, strDescription);
            // The same delegate must later go to DeleteCommandBarButton, or be removed with -= as
            // RecurceDeleteSubMenu does, or the button keeps its subscription.
            button.Click += handler;
            // Passing no list, as InitEventMenu does, leaves the button out of every tracking
            // list, so only the caller's field or the parent popup still reaches it.
            list?.Add(button);
            return button;
        }

        /// <summary>
        /// Toolbar 1: tool windows, editing utilities, navigation, settings and the language menu.
        /// </summary>
        private void AddUtilityToolbarButtons()
        {
            // Each AddButton call appends to the bar, so the order of the lines below is the
            // left-to-right order of the buttons on the toolbar.
            CommandBar bar = _toolbar1_Utility;

            _buttonSuperProjectExplorerTB = AddButton(bar, Resources.z_Code_Explorer, Resources.z_Code_Explorer, _buttonSuperProjectExplorerTB_Click);
            _buttonSuperFindTB = AddButton(bar, Resources.z_Find_All, Resources.z_Find_All, _buttonSuperFindTB_Click);
            _buttonAPIViewerTB = AddButton(bar, Resources.z_API_Viewer, Resources.z_API_Viewer, _buttonAPIViewerTB_Click);
            _buttonCodeFragmentTB = AddButton(bar, Resources.z_Code_Fragment, Resources.z_Code_Fragment, _buttonCodeFragmentTB_Click);
            _buttonCodeGeneratorTB = AddButton(bar, Resources.z_AI_Code_Generator, Resources.z_AI_Code_Generator, _buttonCodeGeneratorTB_Click);
            // This field is wired to _buttonTabIndexAssistant_Click, and ShutdownAddIn detaches
            // that same handler from it.
            _buttonTabIndexOrder = AddButton(bar, Resources.z_Tab_Index_Order, Resources.z_Tab_Index_Order, _buttonTabIndexAssistant_Click);

            _buttonComment = AddButton(bar, Resources.z_Comment, Resources.z_Comment, _buttonComment_Click);
            _buttonLineNumbers = AddButton(bar, Resources.Line_Numbers, Resources.Line_Numbers, _buttonLineNumbers_Click);
            _buttonSortCode = AddButton(bar, Resources.Sort_Code, Resources.Sort_Code, _buttonSortCode_Click);
            _buttonAutoIndent = AddButton(bar, Resources.z_Auto_Indent, Resources.z_Auto_Indent, _buttonAutoIndent_Click);
            _buttonRemoveExcessLineBreaks = AddButton(bar, Resources.Remove_Excess_Line_Breaks, Resources.Remove_Excess_Line_Breaks, _buttonRemoveExcessLineBreaks_Click);
            // Unlike most buttons here, the caption and the tooltip come from two different
            // resources.
            _buttonRemoveExcessLineBreaksForAllCodeModules = AddButton(bar, Resources.Remove_Excess_Line_Breaks_For_, Resources.Remove_Excess_Line_Breaks_For_0, _buttonRemoveExcessLineBreaksForAllCodeModules_Click);
            _buttonImportFiles = AddButton(bar, Resources.Import_Files, Resources.Import_Files, _buttonImportFiles_Click);
            _buttonExportFiles = AddButton(bar, Resources.Export_Files, Resources.Export_Files, _buttonExportFiles_Click);

            // Back and Forward stay disabled until MonitorCodePane has a history to move through.
            _buttonBack = AddButton(bar, Resources.Back, Resources.Back, _buttonBack_Click);
            _buttonBack.Enabled = false;
            _buttonForward = AddButton(bar, Resources.Forward, Resources.Forward, _buttonForward_Click);
            _buttonForward.Enabled = false;
            _buttonToggleBookmark = AddButton(bar, Resources.Toggle_Bookmark, Resources.Toggle_Bookmark, _buttonToggleBookmark_Click);
            _buttonNextBookmark = AddButton(bar, Resources.Next_Bookmark, Resources.Next_Bookmark, _buttonNextBookmark_Click);
            _buttonCloseAllWindows = AddButton(bar, Resources.z_Close_All_Windows, Resources.z_Close_All_Windows, _buttonCloseAllWindows_Click);
            _buttonCloseAllWindowsExceptActive = AddButton(bar, Resources.z_Close_All_Windows_Except_Active_Window, Resources.z_Close_All_Windows_Except_Active_Window, _buttonCloseAllWindowsExceptActive_Click);

            // Settings, Help, About and Debug follow the window buttons, and the language popup
            // comes last because it is appended after them.
            _buttonSetting = AddButton(bar, Resources.Setting, Resources.Setting, _buttonSetting_Click);
            _buttonHelp = AddButton(bar, Resources.Help, Resources.Help, _buttonHelp_Click);
            _buttonAbout = AddButton(bar, Resources.About_, Resources.About_, _buttonAbout_Click);
            _buttonDebug = AddButton(bar, Resources.Debug, Resources.Debug, _buttonDebug_Click);

            // AddButton tracks only buttons, so the popup is added to _listControls by hand,
            // before any of its items are created.
            _popupLanguage = AddCommandBarPopup(bar);
            SetControlCaptionAndDescription(_popupLanguage, Resources.Lang, Resources.Lang);
            _listControls.Add(_popupLanguage);
            // The language names are literal strings, not resources, so each one reads in its own
            // language whatever the current UI language is.
            _buttonEnglish = AddButton(_popupLanguage, "English", "English", _buttonLangEnglish_Click);
            _buttonZhHanS = AddButton(_popupLanguage, "简体中文", "简体中文", _buttonLangZhHanS_Click);
            _buttonZhHanT = AddButton(_popupLanguage, "繁體中文", "繁體中文", _buttonLangZhHanT_Click);
            _buttonGerman = AddButton(_popupLanguage, "Deutsch", "Deutsch", _buttonLangGerman_Click);
            _buttonFrench = AddButton(_popupLanguage, "Français", "Français", _buttonLangFrench_Click);
            _buttonSpanish = AddButton(_popupLanguage, "Español", "Español", _buttonLangSpanish_Click);
        }

        /// <summary>
        /// A library button is created only when the library holds its folder for this host. Its
        /// tag, the folder path, is given afterwards by ResetLibraryButtonTags.
        /// </summary>
        private CommandBarButton AddLibraryButton(CommandBar commandBar, bool bFolderExists, string strCaption, string strDescription)
        {
            // The field for a missing folder is left null, so both toolbar 2 and toolbar 3 can end
            // up with fewer buttons than there are calls below.
            if (!bFolderExists) return null;
            // All library buttons share _buttonMenuCodeLibs_Click, and only the tag set later by
            // ResetLibraryButtonTags tells them apart.
            return AddButton(commandBar, strCaption, strDescription, _buttonMenuCodeLibs_Click);
        }

        /// <summary>
        /// Toolbars 2 and 3: the code library menus. Basic holds the beginner folders and the
        /// first generic ones, Experienced the rest.
        /// </summary>
        private void AddCodeLibraryButtons()
        {
            // The XML manager is read once into a local, and each folder name is checked with
            // DirectoryExistsInXml before its button is made.
            CommandBar basic = _toolbar2_CodeLibraryBasic;
            CommandBar experienced = _toolbar3_CodeLibraryExperienced;
            CustomCodeXmlManager xml = customCodeXmlManager;

            // Objects and Settings appear on both toolbars. The Basic buttons check their B
            // folders, while the Experienced buttons further down check the plain ones.
            _buttonMenuObjectsB = AddLibraryButton(basic, xml.DirectoryExistsInXml(ObjectsFolderB), Resources.O_bjects, Resources.O_bjects);
            _buttonMenuSettingsB = AddLibraryButton(basic, xml.DirectoryExistsInXml(SettingsFolderB), Resources._Settings, Resources.Settings);
            _buttonMenuIfs = AddLibraryButton(basic, xml.DirectoryExistsInXml(IfsFolder), Resources.Ifs, Resources.Ifs);
            // Either of the two folders is enough: if only ForsLoopsFolder2 is in the XML, the
            // first check is false, the second is true, and the button is still added.
            _buttonMenuForsLoops = AddLibraryButton(basic, xml.DirectoryExistsInXml(ForsLoopsFolder1) || xml.DirectoryExistsInXml(ForsLoopsFolder2), Resources.ForsLoops, Resources.ForsLoops);
            _buttonMenuMsgBoxes = AddLibraryButton(basic, xml.DirectoryExistsInXml(MsgBoxesFolder), Resources.MsgBoxes, Resources.MsgBoxes);

            _buttonMenuApplication = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ApplicationFolder), Resources._Application, Resources.Application);
            // Functions follows the same either-folder rule as ForsLoops. Its caption and tooltip
            // are two different resources.
            _buttonMenuFunctions = AddLibraryButton(experienced, xml.DirectoryExistsInXml(FunctionFolder1) || xml.DirectoryExistsInXml(FunctionFolder2), Resources.F_xs, Resources.Functions);
            _buttonMenuTxt = AddLibraryButton(experienced, xml.DirectoryExistsInXml(TxtFolder), Resources.Text0, Resources.Text0);
            _buttonMenuDate_Time = AddLibraryButton(experienced, xml.DirectoryExistsInXml(Date_TimeFolder), Resources._DateTime, Resources.Date_Time);
            _buttonMenuFiles = AddLibraryButton(experienced, xml.DirectoryExistsInXml(FilesFolder), Resources._Files, Resources.Files);
            _buttonMenuArrays = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ArraysFolder), Resources.Arrays, Resources.Arrays);
            _buttonMenuUtility = AddLibraryButton(experienced, xml.DirectoryExistsInXml(UtilityFolder), Resources.Utility, Resources.Utility);
            _buttonMenuEvents = AddLibraryButton(experienced, xml.DirectoryExistsInXml(EventFolder), Resources.Events, Resources.Events);
            _buttonMenuTables = AddLibraryButton(experienced, xml.DirectoryExistsInXml(TablesFolder), Resources._Tables, Resources.Tables);
            _buttonMenuChecks = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ChecksFolder), Resources._Checks, Resources.Checks);
            _buttonMenuObjects = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ObjectsFolder), Resources.O_bjects, Resources.O_bjects);
            _buttonMenuSettings = AddLibraryButton(experienced, xml.DirectoryExistsInXml(SettingsFolder), Resources.Settings, Resources.Settings);

            // The blank-line groups below only split the source. Whether each button appears
            // depends only on its folder being in the XML.
            _buttonMenuDatabase = AddLibraryButton(experienced, xml.DirectoryExistsInXml(DatabaseFolder), Resources._Database, Resources.Database);
            _buttonMenuForms = AddLibraryButton(experienced, xml.DirectoryExistsInXml(FormsFolder), Resources._Forms, Resources.Forms);
            _buttonMenuImportExport = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ImportExportFolder), Resources._Import_Export, Resources.Import_Export);
            _buttonMenuRecordSets = AddLibraryButton(experienced, xml.DirectoryExistsInXml(RecordSetsFolder), Resources._RecordSets, Resources.RecordSets);
            _buttonMenuReports = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ReportsFolder), Resources._Reports, Resources.Reports);
            _buttonMenuSQLQueries = AddLibraryButton(experienced, xml.DirectoryExistsInXml(SQLQueriesFolder), Resources._SQL_Queries, Resources.SQL_Queries);

            _buttonMenuPPTfxs = AddLibraryButton(experienced, xml.DirectoryExistsInXml(PPTfxsFolder), Resources._PPT_fxs, Resources.PPT_fxs);
            _buttonMenuPresentations = AddLibraryButton(experienced, xml.DirectoryExistsInXml(PresentationsFolder), Resources._Presentations, Resources.Presentations);
            _buttonMenuSlides = AddLibraryButton(experienced, xml.DirectoryExistsInXml(SlidesFolder), Resources._Slides, Resources.Slides);

            _buttonMenuBookmarks = AddLibraryButton(experienced, xml.DirectoryExistsInXml(BookmarksFolder), Resources._Bookmarks, Resources.Bookmarks);
            _buttonMenuDocument = AddLibraryButton(experienced, xml.DirectoryExistsInXml(DocumentFolder), Resources._Document, Resources.Document);
            _buttonMenuFont = AddLibraryButton(experienced, xml.DirectoryExistsInXml(FontFolder), Resources._Font, Resources.Font);
            _buttonMenuInsert = AddLibraryButton(experienced, xml.DirectoryExistsInXml(InsertFolder), Resources._Insert, Resources.Insert);
            _buttonMenuParagraph = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ParagraphFolder), Resources._Paragraph, Resources.Paragraph);
            _buttonMenuSelectGoTo = AddLibraryButton(experienced, xml.DirectoryExistsInXml(SelectGoToFolder), Resources._Select_Go_To, Resources.Select_Go_To);

            _buttonMenuExport = AddLibraryButton(experienced, xml.DirectoryExistsInXml(ExportFolder), Resources._Export, Resources.Export);
            _buttonMenuEmailSend = AddLibraryButton(experienced, xml.DirectoryExistsInXml(EmailSendFolder), Resources._Email_Send, Resources.Email_Send);
            _buttonMenuEmailHandling = AddLibraryButton(experienced, xml.DirectoryExistsInXml(EmailHandlingFolder), Resources._Email_Handling, Resources.Email_Handling);

            // This call runs only after every library field has been assigned, because it gives
            // each existing button its folder path as the tag.
            ResetLibraryButtonTags();
        }

        /// <summary>
        /// Toolbar 5 (Excel only): one button per top-level element of the New Custom Builder
        /// menu. Its tag is the element's id, which _buttonCustomCodeBuilder_Click extends with the
        /// culture the menu was built in.
        /// </summary>
        private void AddCustomCodeBuilderToolbarButtons()
        {
            // The list is created before the null check, so later code sees an empty list rather
            // than null when there is no toolbar 5.
            _listNewCustomTopMenuButton = new List<CommandBarButton>();
            // With no toolbar 5, the menu resource is never parsed, and xmlDocNewCustom keeps
            // whatever value it had before.
            if (_toolbar5_NewCustom == null) return;

            // A menu that cannot be read leaves the toolbar empty rather than stopping the start.
            try
            {
                // The parsed menu is kept in the field xmlDocNewCustom rather than a local, so it
                // outlives this method.
                xmlDocNewCustom = System.Xml.Linq.XElement.Parse(Resources.newCustomMenu);

                // Only direct children become buttons, so a menu with four top-level elements
                // yields four buttons whatever is nested below them.
                foreach (System.Xml.Linq.XElement node in xmlDocNewCustom.Elements())
                {
                    // The caption and tooltip start empty; ResetCustomCodeBuilderButtons fills
                    // them in once every button exists.
                    CommandBarButton button = AddButton(_toolbar5_NewCustom, "", "", _buttonCustomCodeBuilder_Click);
                    // An element without an id attribute throws here. The buttons already added
                    // stay on the toolbar, and the catch skips ResetCustomCodeBuilderButtons, so
                    // they keep empty captions.
                    button.Tag = node.Attribute("id").Value;
                    _listNewCustomTopMenuButton.Add(button);
                }
                // The captions are read from the id's element in the current language.
                ResetCustomCodeBuilderButtons();
            }
            catch (Exception ex)
            {
                // The failure is only logged and nothing is rethrown, so the rest of the start
                // goes on.
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
            }
        }

        /// <summary>
        /// Toolbar 4: the code builders. The dialog builders sit in the UI popup.
        /// </summary>
        private void AddCodeBuilderToolbarButtons()
        {
            // As on toolbar 1, call order is display order: the builder buttons, then the UI
            // popup, then String Builder, IE and Github.
            CommandBar bar = _toolbar4_CodeBuilders;

            _buttonProcedure = AddButton(bar, Resources._Procedure, Resources.Procedure, _buttonProcedure_Click);
            _buttonLoops = AddButton(bar, Resources._Loops, Resources.Loops, _buttonLoops_Click);
            _buttonCopyAndPaste = AddButton(bar, Resources.Copy_Paste, Resources.Copy_Paste, _buttonCopyAndPaste_Click);
            _buttonFormat = AddButton(bar, Resources._Format, Resources.Format, _buttonFormats_Click);
            _buttonArray = AddButton(bar, Resources._Array, Resources.Array, _buttonArray_Click);
            _buttonFileWzd = AddButton(bar, Resources.File, Resources.File, _buttonFileWzd_Click);
            _buttonClassBuilder = AddButton(bar, Resources._Class, Resources._Class, _buttonClassBuilder_Click);
            _buttonPropertyBuilder = AddButton(bar, Resources._Property, Resources._Property, _buttonPropertyBuilder_Click);

            // The popup is appended after the Property button, so the dialog builders sit in the
            // middle of the toolbar.
            _menuUI = AddCommandBarPopup(bar);
            // "UI" is a literal, so this caption does not change with the language.
            SetControlCaptionAndDescription(_menuUI, "UI", "UI");
            // As with the language popup, AddButton does not track popups, so this one joins
            // _listControls by hand.
            _listControls.Add(_menuUI);
            _buttonMessageBox = AddButton(_menuUI, Resources.MessageBox_Builder, Resources.MessageBox_Builder, _buttonMessageBox_Click);
            _buttonInputBox = AddButton(_menuUI, Resources.InputBox_Builder, Resources.InputBox_Builder, _buttonInputBox_Click);
            _buttonSelectBox = AddButton(_menuUI, Resources.SelectBox_Builder, Resources.SelectBox_Builder, _buttonSelectBox_Click);
            _buttonSelectFileBox = AddButton(_menuUI, Resources.Select_File_s_Dialog_Box, Resources.Select_File_s_Dialog_Box, _buttonSelectFileBox_Click);
            _buttonSelectFilesBox = AddButton(_menuUI, Resources.Open_File_s_Dialog_Box, Resources.Open_File_s_Dialog_Box, _buttonSelectFilesBox_Click);
            _buttonSelectFolderBox = AddButton(_menuUI, Resources.Select_Folder_Dialog_Box, Resources.Select_Folder_Dialog_Box, _buttonSelectFolderBox_Click);
            _buttonSaveAsDialogBox = AddButton(_menuUI, Resources.Save_As_Dialog_Box, Resources.Save_As_Dialog_Box, _buttonSaveAsDialogBox_Click);
            _buttonUserFormBuilder = AddButton(_menuUI, Resources.UserForm, Resources.UserForm, _buttonUserFormBuilder_Click);

            // These buttons are added to the bar, not the popup, and follow the popup because they
            // are appended after it.
            _buttonStringBuilder = AddButton(bar, Resources.String_Builder, Resources.String_Builder, _buttonStringBuilder_Click);
            _buttonIE = AddButton(bar, Resources.IE, Resources.IE, _buttonIE_Click);
            _buttonGithub = AddButton(bar, Resources.Github, Resources.Github, _buttonGithub_Click);
        }

        /// <summary>
        /// Toolbar 6: the custom code library, read from customcodes.xml, with its Add Folder and
        /// Edit buttons in front of the folder menus.
        /// </summary>
        private void AddCustomCodeToolbarButtons()
        {
            // A new CustomCodeXML is created on every call, and it becomes the instance that
            // SetCustomCode and the custom code handlers work on.
            customCodeXml = new CustomCodeXML();

            // Add Folder and Edit are appended first, so they stay in front of the folder popups
            // that SetCustomCode appends.
            _buttonAddCustomFolder = AddButton(_toolbar6_CustomCode, Resources.Add_Folder, Resources.Add_Folder, _buttonAddCustomFolder_Click);
            _buttonAddCustomFolder.Tag = "";
            _buttonEditCustom = AddButton(_toolbar6_CustomCode, Resources.Edit, Resources.Edit, _buttonEditCustom_Click);

            // False means no save: the library has only just been read, so there is nothing in
            // memory to write back.
            SetCustomCode(false);
        }

        /// <summary>
        /// Builds one popup per top-level folder of the custom code library. With bSave the
        /// library, just changed in memory, is first written back to customcodes.xml.
        /// </summary>
        private void SetCustomCode(bool bSave)
        {
            // The save happens before the rebuild, so the menus are built from the same library
            // state that is written to customcodes.xml.
            if (bSave)
                customCodeXml.Save();

            // Both references are cleared so that the rebuild below can pick the default folder
            // and Example button afresh; AddCustomCodeFolderMenu picks one only while these are
            // null.
            _popupCustomCode = null;
            _buttonExample = null;

            // Only Folder nodes at the top level become popups, and any other node under the root
            // is skipped.
            foreach (XmlNode node in customCodeXml.Root.ChildNodes)
            {
                if (node.Name != XmlUtils.Folder) continue;

                // Only these top-level popups go into _lstSubMenuCustom; nested popups are reached
                // through their parents.
                CommandBarPopup popup = AddCommandBarPopup(_toolbar6_CustomCode);
                _lstSubMenuCustom.Add(popup);
                AddCustomCodeFolderMenu(popup, node);
            }
        }

        /// <summary>
        /// Fills a folder popup: its sub-folders as nested popups, its codes as buttons tagged with
        /// their XML id, then Add Code, Delete Code and Add Folder for the folder itself. The
        /// default "Custom Code" folder and its "Example" are the controls that change caption with
        /// the language.
        /// </summary>
        private void AddCustomCodeFolderMenu(CommandBarPopup popup, XmlNode folder)
        {
            string strMenu = XmlUtils.GetNodeAttr(folder, XmlUtils.Menu, "").Value;
            string strId = XmlUtils.GetNodeAttr(folder, XmlUtils.Id, "").Value;
            // Only the first folder named "Custom Code", in document order and at any depth,
            // becomes the default. With two such top-level folders, the second keeps its stored
            // name as its caption.
            bool bDefault = strMenu == "Custom Code" && _popupCustomCode == null;
            if (bDefault)
            {
                _popupCustomCode = popup;
                // The stored name "Custom Code" is replaced by the localized Resources.Custom_Code
                // for display only; the XML keeps the stored name.
                strMenu = Resources.Custom_Code;
            }
            SetControlCaptionAndDescription(popup, strMenu, strMenu);

            // Two passes put every sub-folder above every code in the popup, whatever their order
            // in the XML. Because _popupCustomCode is set before recursing, a nested "Custom Code"
            // folder cannot take the default from its parent.
            foreach (XmlNode child in folder.ChildNodes)
            {
                if (child.Name != XmlUtils.Folder) continue;
                CommandBarPopup subPopup = AddCommandBarPopup(popup);
                AddCustomCodeFolderMenu(subPopup, child);
            }

            foreach (XmlNode child in folder.ChildNodes)
            {
                if (child.Name != XmlUtils.Code) continue;
                string strCodeMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu, "").Value;
                // Example is treated specially only inside the default folder, and only its first
                // code named "Example" is localized and remembered.
                bool bExample = bDefault && strCodeMenu == "Example" && _buttonExample == null;
                if (bExample) strCodeMenu = Resources.Example;

                // Code buttons go to _listControlsCustom, the list that RecurceDeleteSubMenu
                // checks to detach _myCustomButton_Click.
                CommandBarButton button = SetUpButton(AddCommandBarButton(popup), strCodeMenu, strCodeMenu, _myCustomButton_Click, _listControlsCustom);
                // The tag holds the code's XML id, which is how one shared click handler knows
                // which code to use.
                button.Tag = XmlUtils.GetNodeAttr(child, XmlUtils.Id, "").Value;
                if (bExample) _buttonExample = button;
            }

            // The three folder actions come last in every popup. Each is tagged with the folder's
            // id and filed in its own list, so deletion can detach the matching handler.
            SetUpButton(AddCommandBarButton(popup), Resources._Add_Code, Resources._Add_Code, _buttonAddCode_Click, _listAddCode).Tag = strId;
            SetUpButton(AddCommandBarButton(popup), Resources._Delete_Code, Resources._Delete_Code, _buttonDeleteCode_Click, _listDeleteCode).Tag = strId;
            SetUpButton(AddCommandBarButton(popup), Resources.Add_Folder, Resources.Add_Folder, _buttonAddFolder_Click, _listAddFolder).Tag = strId;
        }

        /// <summary>
        /// Deletes everything inside a custom code popup: nested popups first, each emptied the
        /// same way, then the buttons, which leave their tracking lists. The popup itself is left
        /// to the caller.
        /// </summary>
        private void RecurceDeleteSubMenu(ref CommandBarPopup popup)
        {
            // A null popup is ignored, which lets callers pass a popup that was never built.
            if (popup == null) return;

            // The controls are copied out first, so the deletes below do not change the collection
            // that is being walked.
            List<CommandBarControl> controls = new List<CommandBarControl>();
            foreach (CommandBarControl ctrl in popup.Controls)
                controls.Add(ctrl);

            foreach (CommandBarControl ctrl in controls)
            {
                CommandBarPopup subPopup = ctrl as CommandBarPopup;
                CommandBarButton button = ctrl as CommandBarButton;
                // A nested popup is emptied by the recursive call before it is deleted, so its
                // buttons leave their lists too.
                if (subPopup != null)
                {
                    RecurceDeleteSubMenu(ref subPopup);
                    subPopup.Delete();
                    // The reference is released only when it is a COM object; otherwise nothing is
                    // released.
                    if (Marshal.IsComObject(subPopup)) Marshal.ReleaseComObject(subPopup);
                }
                else if (button != null)
                {
                    // List.Remove returns true only when the button was in that list, so the first
                    // list that held it decides which handler is detached. A button in none of the
                    // four lists is deleted with no handler removed.
                    if (_listAddCode.Remove(button))
                        button.Click -= _buttonAddCode_Click;
                    else if (_listDeleteCode.Remove(button))
                        button.Click -= _buttonDeleteCode_Click;
                    else if (_listAddFolder.Remove(button))
                        button.Click -= _buttonAddFolder_Click;
                    else if (_listControlsCustom.Remove(button))
                        button.Click -= _myCustomButton_Click;

                    // The button is deleted from the host menu first, then its runtime reference
                    // is released.
                    button.Delete();
                    if (Marshal.IsComObject(button)) Marshal.ReleaseComObject(button);
                }
            }
        }

        /// <summary>
        /// Toolbar 7: the clipboard history combo and its buttons. The clipboard watcher starts
        /// here, because the history it records is shown in this combo.
        /// </summary>
        private void AddClipboardToolbarButtons()
        {
            // Buttons here are appended in the same way, so the combo sits between the preview
            // button and the paste and clear buttons.
            CommandBar bar = _toolbar7_ClipboardHistory;

            // The caption and tooltip differ here: the caption comes from Show_Preview and the
            // tooltip from Show_Hide_Preview.
            _buttonPreviewClipboard = AddButton(bar, Resources.Show_Preview, Resources.Show_Hide_Preview, _buttonPreviewClipboard_Click);

            // The combo is made by AddCommandBarComboBox, not AddButton, so its caption, its
            // Change handler and its tracking are all set up by hand below.
            _cbxClipboardHistory = AddCommandBarComboBox(bar);
            SetControlCaptionAndDescription(_cbxClipboardHistory, Resources.Clipboard_History, Resources.Clipboard_History);
            // ShutdownAddIn passes this same handler to DeleteCommandBarComboBox.
            _cbxClipboardHistory.Change += _cbxClipboardHistory_Change;
            _listControls.Add(_cbxClipboardHistory);

            _buttonPasteFromClipboardHistory = AddButton(bar, Resources.Paste_From_Clipboard_History, Resources.Paste_From_Clipboard_History, _buttonPasteFromClipboardHistory_Click);
            _buttonClipboardHistoryClear = AddButton(bar, Resources.z_Clear_History, Resources.z_Clear_History, _buttonClearClipboardHistory_Click);

            // The watcher is created only after the combo exists, and its event is subscribed
            // last.
            clipboardManager = new ClipboardManager();
            clipboardManager.ClipboardChanged += ClipboardManager_ClipboardChanged;
        }

        /// <summary>
        /// The right-click items go on the editor's own context menus: the code window, the
        /// Immediate window, the three UserForm designer menus and the two Project window menus.
        /// </summary>
        private void AddMenuButtons()
        {
            // The menus are looked up by their names in _VBE.CommandBars, and the buttons are
            // appended to the end of each menu.
            CommandBar codeWindow = _VBE.CommandBars["Code Window"];
            _buttonRComment = AddButton(codeWindow, Resources._Comment, Resources._Comment, _buttonRComment_Click);
            _buttonRUnComment = AddButton(codeWindow, Resources._Uncomment, Resources._Uncomment, _buttonRUnComment_Click);
            // The Auto Indent and Remove Excess Line Breaks items reuse the toolbar 1 handlers.
            // ShutdownAddIn detaches that handler from each button separately.
            _buttonRAutoIndent = AddButton(codeWindow, Resources.Auto_Indent0, Resources.Auto_Indent0, _buttonAutoIndent_Click);
            _buttonRRemoveExcessLineBreaks = AddButton(codeWindow, Resources._Remove_Excess_Line_Breaks, Resources._Remove_Excess_Line_Breaks, _buttonRemoveExcessLineBreaks_Click);

            CommandBar immediateWindow = _VBE.CommandBars["Immediate Window"];
            _buttonRClearImmediate = AddButton(immediateWindow, Resources._Clear, Resources._Clear, _buttonRClearImmediate_Click);

            // Building the Events popup here puts it on the MSForms Control menu before the Copy
            // Special and Paste Special items added below.
            InitEventMenu();

            CommandBar formMenu = _VBE.CommandBars["MSForms"];
            CommandBar controlMenu = _VBE.CommandBars["MSForms Control"];
            CommandBar controlGroupMenu = _VBE.CommandBars["MSForms Control Group"];
            // Each of the three designer menus has its own pair of handlers, numbered 0 to 2 in
            // the same order as the menus.
            _buttonRCopySpecial0 = AddButton(formMenu, Resources.Copy_Special, Resources.Copy_Special, _buttonRCopySpecial0_Click);
            _buttonRPasteSpecial0 = AddButton(formMenu, Resources.Paste_Special, Resources.Paste_Special, _buttonRPasteSpecial0_Click);
            _buttonRCopySpecial1 = AddButton(controlMenu, Resources.Copy_Special, Resources.Copy_Special, _buttonRCopySpecial1_Click);
            _buttonRPasteSpecial1 = AddButton(controlMenu, Resources.Paste_Special, Resources.Paste_Special, _buttonRPasteSpecial1_Click);
            _buttonRCopySpecial2 = AddButton(controlGroupMenu, Resources.Copy_Special, Resources.Copy_Special, _buttonRCopySpecial2_Click);
            _buttonRPasteSpecial2 = AddButton(controlGroupMenu, Resources.Paste_Special, Resources.Paste_Special, _buttonRPasteSpecial2_Click);

            CommandBar projectWindow = _VBE.CommandBars["Project Window"];
            CommandBar projectWindowBreak = _VBE.CommandBars["Project Window (Break)"];
            // The normal and Break-mode Project window menus each get their own Import and Export
            // buttons, with handlers numbered 0 and 1.
            _buttonRImportFiles0 = AddButton(projectWindow, Resources.Import_Files0, Resources.Import_Files0, _buttonRImportFiles0_Click);
            _buttonRExportFiles0 = AddButton(projectWindow, Resources.Export_Files0, Resources.Export_Files0, _buttonRExportFiles0_Click);
            _buttonRImportFiles1 = AddButton(projectWindowBreak, Resources.Import_Files0, Resources.Import_Files0, _buttonRImportFiles1_Click);
            _buttonRExportFiles1 = AddButton(projectWindowBreak, Resources.Export_Files0, Resources.Export_Files0, _buttonRExportFiles1_Click);
        }

        /// <summary>
        /// (Re)creates the Events popup on the UserForm control menu: one item per
        /// UserFormControlEvent, in the enum's order, which is the order of the ListEventVisible
        /// flags. Each item's tag is the event's number, read back by _buttonEvent_Click.
        /// </summary>
        private void InitEventMenu()
        {
            // Every call adds a new popup to the MSForms Control menu and stores it in
            // _popupREvent.
            _popupREvent = AddCommandBarPopup(_VBE.CommandBars["MSForms Control"]);
            SetControlCaptionAndDescription(_popupREvent, Resources.Events, Resources.Events);
            _listControls.Add(_popupREvent);

            // Enum.GetValues yields the members in order of their underlying values. A member
            // whose value is 2 gets the tag "2", and its caption is the member name, which is not
            // localized.
            foreach (UserFormControlEventManager.UserFormControlEvent ev in
                Enum.GetValues(typeof(UserFormControlEventManager.UserFormControlEvent)))
            {
                // No list is passed, so the event items are in no tracking list and keep their
                // handler. They leave only when the popup is deleted.
                SetUpButton(AddCommandBarButton(_popupREvent), ev.ToString(), ev.ToString(), _buttonEvent_Click).Tag = ((int)ev).ToString();
            }
        }

        /// <summary>
        /// A true bSkip means the popup went with its parent menu, so only the release and nulling
        /// remain; the popup's items are deleted with it.
        /// </summary>
        private void DeleteCommandBarPopup(ref CommandBarPopup popup, bool bSkip)
        {
            // Because the reference is nulled at the end, a second call with the same field
            // returns here.
            if (popup == null) return;
            // With bSkip false, the popup itself is deleted through the two-argument overload.
            if (!bSkip)
                DeleteCommandBarPopup(popup, null);
            else
            {
                // In the skip branch, the popup is only untracked and released.
                _listControls.Remove(popup);
                if (Marshal.IsComObject(popup)) Marshal.ReleaseComObject(popup);
            }
            popup = null;
        }

        /// <summary>
        /// Undoes InitializeAddIn when the host shuts down or the user unloads the add-in: the
        /// tool windows' and toolbars' places are saved, the dialogs closed, every control the
        /// add-in added is deleted, and the hooks, timers and clipboard watcher stop.
        /// </summary>
        private void ShutdownAddIn()
        {
            // The flag is set before anything is torn down.
            s_bIsClosing = true;

            // Positions are saved first, because SaveToolbarPosition reads RowIndex and Left from
            // live toolbars, which are deleted further down.
            SaveToolWindows();
            SaveToolbarPosition();
            CloseAllForms();
            DeleteContextMenuStrip();
            // The custom code popups of toolbar 6 are removed here, before the fixed buttons.
            DeleteCustomCodeMenus();

            // Toolbar 1
            DeleteCommandBarButton(ref _buttonSuperProjectExplorerTB, _buttonSuperProjectExplorerTB_Click);
            // Every call passes the handler that the matching AddButton attached, such as
            // _buttonTabIndexAssistant_Click for _buttonTabIndexOrder.
            DeleteCommandBarButton(ref _buttonSuperFindTB, _buttonSuperFindTB_Click);
            DeleteCommandBarButton(ref _buttonAPIViewerTB, _buttonAPIViewerTB_Click);
            DeleteCommandBarButton(ref _buttonCodeFragmentTB, _buttonCodeFragmentTB_Click);
            DeleteCommandBarButton(ref _buttonCodeGeneratorTB, _buttonCodeGeneratorTB_Click);
            DeleteCommandBarButton(ref _buttonTabIndexOrder, _buttonTabIndexAssistant_Click);
            DeleteCommandBarButton(ref _buttonComment, _buttonComment_Click);
            DeleteCommandBarButton(ref _buttonLineNumbers, _buttonLineNumbers_Click);
            DeleteCommandBarButton(ref _buttonSortCode, _buttonSortCode_Click);
            DeleteCommandBarButton(ref _buttonAutoIndent, _buttonAutoIndent_Click);
            DeleteCommandBarButton(ref _buttonRemoveExcessLineBreaks, _buttonRemoveExcessLineBreaks_Click);
            DeleteCommandBarButton(ref _buttonRemoveExcessLineBreaksForAllCodeModules, _buttonRemoveExcessLineBreaksForAllCodeModules_Click);
            DeleteCommandBarButton(ref _buttonImportFiles, _buttonImportFiles_Click);
            DeleteCommandBarButton(ref _buttonExportFiles, _buttonExportFiles_Click);
            DeleteCommandBarButton(ref _buttonBack, _buttonBack_Click);
            DeleteCommandBarButton(ref _buttonForward, _buttonForward_Click);
            DeleteCommandBarButton(ref _buttonToggleBookmark, _buttonToggleBookmark_Click);
            DeleteCommandBarButton(ref _buttonNextBookmark, _buttonNextBookmark_Click);
            DeleteCommandBarButton(ref _buttonCloseAllWindows, _buttonCloseAllWindows_Click);
            DeleteCommandBarButton(ref _buttonCloseAllWindowsExceptActive, _buttonCloseAllWindowsExceptActive_Click);
            DeleteCommandBarButton(ref _buttonSetting, _buttonSetting_Click);
            DeleteCommandBarButton(ref _buttonHelp, _buttonHelp_Click);
            DeleteCommandBarButton(ref _buttonAbout, _buttonAbout_Click);
            DeleteCommandBarButton(ref _buttonDebug, _buttonDebug_Click);
            // A popup takes its items with it, so they are only released after it.
            DeleteCommandBarPopup(ref _popupLanguage, false);
            // The true flag is passed for buttons that sat in _popupLanguage, which was deleted on
            // the line above.
            DeleteCommandBarButton(ref _buttonEnglish, _buttonLangEnglish_Click, true);
            DeleteCommandBarButton(ref _buttonZhHanS, _buttonLangZhHanS_Click, true);
            DeleteCommandBarButton(ref _buttonZhHanT, _buttonLangZhHanT_Click, true);
            DeleteCommandBarButton(ref _buttonGerman, _buttonLangGerman_Click, true);
            DeleteCommandBarButton(ref _buttonFrench, _buttonLangFrench_Click, true);
            DeleteCommandBarButton(ref _buttonSpanish, _buttonLangSpanish_Click, true);

            // Toolbars 2 and 3
            DeleteCommandBarButton(ref _buttonMenuApplication, _buttonMenuCodeLibs_Click);
            // Library buttons that AddLibraryButton never created are null fields here. All of
            // them are detached from the one shared handler.
            DeleteCommandBarButton(ref _buttonMenuForsLoops, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuFunctions, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuEvents, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuMsgBoxes, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuIfs, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuTxt, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuDate_Time, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuFiles, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuArrays, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuUtility, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuTables, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuChecks, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuDatabase, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuForms, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuImportExport, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuRecordSets, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuReports, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuSQLQueries, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuPPTfxs, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuPresentations, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuSlides, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuBookmarks, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuDocument, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuFont, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuInsert, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuParagraph, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuSelectGoTo, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuExport, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuEmailSend, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuEmailHandling, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuObjects, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuSettings, _buttonMenuCodeLibs_Click);
            // The Basic toolbar's Objects and Settings buttons are separate fields from the
            // Experienced ones, so both pairs are deleted.
            DeleteCommandBarButton(ref _buttonMenuObjectsB, _buttonMenuCodeLibs_Click);
            DeleteCommandBarButton(ref _buttonMenuSettingsB, _buttonMenuCodeLibs_Click);

            // Toolbar 4
            DeleteCommandBarButton(ref _buttonProcedure, _buttonProcedure_Click);
            DeleteCommandBarButton(ref _buttonLoops, _buttonLoops_Click);
            DeleteCommandBarButton(ref _buttonCopyAndPaste, _buttonCopyAndPaste_Click);
            DeleteCommandBarButton(ref _buttonFormat, _buttonFormats_Click);
            DeleteCommandBarButton(ref _buttonArray, _buttonArray_Click);
            DeleteCommandBarButton(ref _buttonFileWzd, _buttonFileWzd_Click);
            DeleteCommandBarButton(ref _buttonClassBuilder, _buttonClassBuilder_Click);
            DeleteCommandBarButton(ref _buttonPropertyBuilder, _buttonPropertyBuilder_Click);
            // Deleting the UI popup takes the dialog builder items with it, and the calls below
            // then pass true for those items.
            DeleteCommandBarPopup(ref _menuUI, false);
            DeleteCommandBarButton(ref _buttonMessageBox, _buttonMessageBox_Click, true);
            DeleteCommandBarButton(ref _buttonInputBox, _buttonInputBox_Click, true);
            DeleteCommandBarButton(ref _buttonSelectBox, _buttonSelectBox_Click, true);
            DeleteCommandBarButton(ref _buttonSelectFileBox, _buttonSelectFileBox_Click, true);
            DeleteCommandBarButton(ref _buttonSelectFilesBox, _buttonSelectFilesBox_Click, true);
            DeleteCommandBarButton(ref _buttonSelectFolderBox, _buttonSelectFolderBox_Click, true);
            DeleteCommandBarButton(ref _buttonSaveAsDialogBox, _buttonSaveAsDialogBox_Click, true);
            DeleteCommandBarButton(ref _buttonUserFormBuilder, _buttonUserFormBuilder_Click, true);
            DeleteCommandBarButton(ref _buttonStringBuilder, _buttonStringBuilder_Click);
            DeleteCommandBarButton(ref _buttonIE, _buttonIE_Click);
            DeleteCommandBarButton(ref _buttonGithub, _buttonGithub_Click);

            // Toolbar 5
            if (_listNewCustomTopMenuButton != null)
            {
                // The ref call nulls only the local copy, not the list entry, so the list is
                // cleared after the loop.
                for (int i = 0; i < _listNewCustomTopMenuButton.Count; ++i)
                {
                    CommandBarButton button = _listNewCustomTopMenuButton[i];
                    DeleteCommandBarButton(ref button, _buttonCustomCodeBuilder_Click);
                }
                _listNewCustomTopMenuButton.Clear();
            }

            // Toolbar 6
            DeleteCommandBarButton(ref _buttonAddCustomFolder, _buttonAddCustomFolder_Click);
            // The folder popups of toolbar 6 went with DeleteCustomCodeMenus, so only the two
            // fixed buttons and the two references remain here.
            DeleteCommandBarButton(ref _buttonEditCustom, _buttonEditCustom_Click);
            _popupCustomCode = null;
            _buttonExample = null;

            // Toolbar 7
            if (clipboardManager != null)
            {
                // The handler is detached before Dispose, so the watcher holds no reference back
                // to this object.
                clipboardManager.ClipboardChanged -= ClipboardManager_ClipboardChanged;
                clipboardManager.Dispose();
                clipboardManager = null;
            }
            DeleteCommandBarButton(ref _buttonPreviewClipboard, _buttonPreviewClipboard_Click);
            // The combo box helper lets a failed detach through; shutdown goes on regardless.
            try { DeleteCommandBarComboBox(ref _cbxClipboardHistory, _cbxClipboardHistory_Change); }
            catch { }
            // The paste and clear buttons are deleted after the combo, in the order they were
            // added.
            DeleteCommandBarButton(ref _buttonPasteFromClipboardHistory, _buttonPasteFromClipboardHistory_Click);
            DeleteCommandBarButton(ref _buttonClipboardHistoryClear, _buttonClearClipboardHistory_Click);

            // Context menus
            DeleteCommandBarButton(ref _buttonRComment, _buttonRComment_Click);
            DeleteCommandBarButton(ref _buttonRUnComment, _buttonRUnComment_Click);
            // _buttonRAutoIndent was wired to the toolbar 1 handler, so that handler is the one
            // passed here.
            DeleteCommandBarButton(ref _buttonRAutoIndent, _buttonAutoIndent_Click);
            DeleteCommandBarButton(ref _buttonRRemoveExcessLineBreaks, _buttonRemoveExcessLineBreaks_Click);
            DeleteCommandBarButton(ref _buttonRClearImmediate, _buttonRClearImmediate_Click);
            // False deletes the Events popup together with its event items, which were never
            // tracked on their own.
            DeleteCommandBarPopup(ref _popupREvent, false);
            DeleteCommandBarButton(ref _buttonRCopySpecial0, _buttonRCopySpecial0_Click);
            DeleteCommandBarButton(ref _buttonRCopySpecial1, _buttonRCopySpecial1_Click);
            DeleteCommandBarButton(ref _buttonRCopySpecial2, _buttonRCopySpecial2_Click);
            DeleteCommandBarButton(ref _buttonRPasteSpecial0, _buttonRPasteSpecial0_Click);
            DeleteCommandBarButton(ref _buttonRPasteSpecial1, _buttonRPasteSpecial1_Click);
            DeleteCommandBarButton(ref _buttonRPasteSpecial2, _buttonRPasteSpecial2_Click);
            DeleteCommandBarButton(ref _buttonRImportFiles0, _buttonRImportFiles0_Click);
            DeleteCommandBarButton(ref _buttonRExportFiles0, _buttonRExportFiles0_Click);
            DeleteCommandBarButton(ref _buttonRImportFiles1, _buttonRImportFiles1_Click);
            DeleteCommandBarButton(ref _buttonRExportFiles1, _buttonRExportFiles1_Click);

            // The toolbars are temporary, but the host drops them only when it closes: an unload
            // within the session deletes them, so that a new load can add them again.
            foreach (CommandBar bar in new[] { _toolbar1_Utility, _toolbar2_CodeLibraryBasic, _toolbar3_CodeLibraryExperienced,
                _toolbar4_CodeBuilders, _toolbar5_NewCustom, _toolbar6_CustomCode, _toolbar7_ClipboardHistory })
                bar?.Delete();
            // The fields are nulled after the loop, so later code sees that the toolbars are gone.
            _toolbar1_Utility = null;
            _toolbar2_CodeLibraryBasic = null;
            _toolbar3_CodeLibraryExperienced = null;
            _toolbar4_CodeBuilders = null;
            _toolbar5_NewCustom = null;
            _toolbar6_CustomCode = null;
            _toolbar7_ClipboardHistory = null;

            // The tool windows are closed only now, after SaveToolWindows stored their places at
            // the start of shutdown.
            CloseCustomWindows(_wndSuperProjectExplorer);
            CloseCustomWindows(_wndSuperFindResults);
            CloseCustomWindows(_wndCodeFragment);
            CloseCustomWindows(_wndTabOrder);
            CloseCustomWindows(_wndCodeGenerator);

            // UnHook runs first, then each keyboard hook is disengaged, and the list is emptied.
            UnHook();
            if (HookList != null)
            {
                foreach (KeyboardHook hook in HookList)
                    hook.Disengage();
                HookList.Clear();
            }

            // The timers are stopped last, so none of them starts new work once the controls are
            // gone.
            if (timer != null) timer.Stop();
            if (timer1 != null) timer1.Stop();
            if (timerwc != null) timerwc.Stop();
        }

        /// <summary>
        /// Stores each toolbar's row and left edge, read back by RefreshToolbarPosition at the next
        /// start.
        /// </summary>
        private void SaveToolbarPosition()
        {
            // The two arrays are parallel: index i pairs a toolbar with the key it is stored
            // under, so their order must stay the same.
            CommandBar[] arrToolbar = { _toolbar1_Utility, _toolbar2_CodeLibraryBasic, _toolbar3_CodeLibraryExperienced,
                _toolbar4_CodeBuilders, _toolbar5_NewCustom, _toolbar6_CustomCode, _toolbar7_ClipboardHistory };
            Toolbar[] arrKey = { Toolbar.TB1_Utility, Toolbar.TB2_Basic, Toolbar.TB3_Experienced,
                Toolbar.TB4_CodeBuilders, Toolbar.TB5_NewCustom, Toolbar.TB6_Custom, Toolbar.TB7_Clipboard };

            // The highest row is kept alongside the positions. For toolbars on rows 3, 5 and 4,
            // the stored maximum is 5.
            int maxRowIndex = 0;
            for (int i = 0; i < arrToolbar.Length; ++i)
            {
                // A toolbar that was never made, such as toolbar 5 outside Excel, is skipped, so
                // its stored position is left as it was.
                if (arrToolbar[i] == null) continue;
                RegEdit.SetTBPosition(arrKey[i], arrToolbar[i].RowIndex, arrToolbar[i].Left);
                maxRowIndex = Math.Max(maxRowIndex, arrToolbar[i].RowIndex);
            }
            // When every toolbar is null, the loop never runs and 0 is stored as the maximum row.
            RegEdit.SetMaxRowIndex(maxRowIndex);
        }
    }
}
