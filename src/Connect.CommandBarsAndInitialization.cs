/*
 * Builds the VBA editor's custom toolbars and menu controls, tears them down again, and runs the
 * add-in's startup sequence. InitializeAddIn sets the order of work. It first reads the culture
 * and fills the shared lists, then derives the code-library folder paths, creates the toolbars,
 * fills them with buttons and restores their saved positions. The delete helpers undo what the add
 * helpers create: they unhook the COM event handler, drop the control from _listControls, delete
 * it and release its runtime wrapper. Culture must be set before folder names are built, and
 * folder names before button tags, because each step reads fields the previous one writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using ValneTec;
using ValneTec.Forms;
using ValneTec.Utils;
using ValneTec.Properties;
using System.Drawing;
using System.Threading;
using Application = System.Windows.Forms.Application;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec
{
    public partial class Connect : IDTExtensibility2
    {
        // remove delegation of the button 'click' handling
        private void DeleteCommandBarButton(
            ref CommandBarButton button, _CommandBarButtonEvents_ClickEventHandler handler, bool bSkip = false)
        {
            // A null button does nothing, not even the log line, so calling this twice on the same
            // field is harmless once the first call has nulled it.
            if (button != null)
            {
                // The caption is read first because after Delete and release the COM object can no
                // longer be queried; "error" is what the log shows if even this read throws.
                var btncaption = "error";
                try { btncaption = button.Caption; }
                catch { }

                // Removal from _listControls happens even when bSkip is true, so the tracking list
                // never keeps a control whose parent menu is gone.
                _listControls.Remove(button);

                try
                {
                    if (!bSkip) // No need to delete as Menus deleted
                    {
                        // Hiding, unhooking and deleting all sit in one try; if any of them
                        // throws, the rest are skipped, but the release and the nulling below
                        // still run.
                        button.Visible = false;
                        // The handler is removed through the COM connection point, so it must be
                        // the same delegate instance that was attached, or the button keeps firing
                        // it.
                        new ComAwareEventInfo(typeof(_CommandBarButtonEvents_Event), "Click")
                            .RemoveEventHandler(button, handler);

                        button.Delete();
                    }
                }
                catch { }
                // Releasing the wrapper drops the add-in's COM reference; nulling through ref
                // clears the caller's own field, so a later delete call sees null and returns
                // early.
                if (Marshal.IsComObject(button)) Marshal.ReleaseComObject(button);
                button = null;
                LogFile.WriteLineEx("DeleteCommandBarButton successfully Done: " + btncaption);
            }
        }

        /// <summary>
        /// Unlike the other deleters, this one neither hides the popup nor removes it from
        /// _listControls, and an exception from Delete propagates and skips the release.
        /// </summary>
        private void _DeleteCommandBarPopup(ref CommandBarPopup popup)
        {
            if (popup != null)
            {
                popup.Delete();
                if (Marshal.IsComObject(popup)) Marshal.ReleaseComObject(popup);
                popup = null;
            }
        }

        //remove delegation
        void DeleteCommandBarComboBox(ref CommandBarComboBox combobox, _CommandBarComboBoxEvents_ChangeEventHandler handler)
        {
            // There is no try block here, so a failing Visible, unhook or Delete call propagates
            // to the caller; the control has then already left _listControls only if the failure
            // came after that line.
            if (combobox != null)
            {
                combobox.Visible = false;
                _listControls.Remove(combobox);

                new ComAwareEventInfo(typeof(_CommandBarComboBoxEvents_Event), "Change")
                    .RemoveEventHandler(combobox, handler);

                combobox.Delete();
                if (Marshal.IsComObject(combobox)) Marshal.ReleaseComObject(combobox);
                combobox = null;
            }
        }

        /// <summary>
        /// Each submenu is emptied bottom-up by RecurceDeleteSubMenu before the submenu itself is
        /// deleted; that call takes the reference by ref and may null it, which is why the null
        /// check follows.
        /// </summary>
        private void DeleteCustomCodeMenus()
        {
            for (int i = 0; i < _lstSubMenuCustom.Count; ++i)
            {
                var mnu = _lstSubMenuCustom[i];
                RecurceDeleteSubMenu(ref mnu);

                if (mnu != null)
                {
                    mnu.Delete();
                    if (Marshal.IsComObject(mnu)) Marshal.ReleaseComObject(mnu);
                    // Nulling mnu only clears the local copy; the list entry itself goes away with
                    // the Clear below.
                    mnu = null;
                }
            }
            // The list is emptied after the loop, so a later InitVariableList, which keeps an
            // existing list, starts from no custom submenus.
            _lstSubMenuCustom.Clear();
        }

        /// <summary>
        /// The popup is taken by value, so unlike _DeleteCommandBarPopup the caller keeps its own
        /// reference after this returns.
        /// </summary>
        private void DeleteCommandBarPopup(CommandBarPopup popup, _CommandBarButtonEvents_ClickEventHandler handler)
        {
            if (popup != null)
            {
                popup.Visible = false;
                _listControls.Remove(popup);
                popup.Delete();
                if (Marshal.IsComObject(popup)) Marshal.ReleaseComObject((popup));
                popup = null;
            }
        }

        /// <summary>
        /// Adds a combo box to a command bar. With a non-empty strBeforeItem, the first control
        /// whose caption contains that text is found and the box goes at that control's Index + 1,
        /// that is, right after it; e.g. a match at index 3 puts the box at index 4.
        /// </summary>
        private CommandBarComboBox AddCommandBarComboBox(CommandBar commandBar, string strBeforeItem = "")
        {
            CommandBarComboBox objMSComboBox = null;
            CommandBarControl objMSBarControl = null;

            CommandBarControl oCmdBarBeforeItem = null;

            // With an empty strBeforeItem, or no caption match, the box is appended at the end of
            // the bar.
            if (strBeforeItem != "")
            {
                foreach (CommandBarControl c in commandBar.Controls)
                {
                    // IndexOf(string) is a culture-sensitive, case-sensitive substring test, and
                    // the loop stops at the first hit, so with several matches only the leftmost
                    // counts.
                    if (c.Caption.IndexOf(strBeforeItem) != -1)
                    {
                        oCmdBarBeforeItem = c;
                        break;
                    }
                }
            }

            if (oCmdBarBeforeItem == null)
            {
                // Missing.Value for Id, Parameter, Before and Temporary leaves each at the host's
                // default, so the control is appended after the last one.
                objMSBarControl = commandBar.Controls.Add(MsoControlType.msoControlComboBox,
                   Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            else
            {
                objMSBarControl = commandBar.Controls.Add(MsoControlType.msoControlComboBox,
                    Missing.Value, Missing.Value, oCmdBarBeforeItem.Index + 1, Missing.Value);
            }

            // The as cast yields null rather than throwing if the host returns a control of
            // another type, so callers must check the result.
            objMSComboBox = objMSBarControl as CommandBarComboBox;
            return objMSComboBox;
        }


        /// <summary>
        /// Same placement rule as AddCommandBarComboBox, but creates a popup (a submenu entry) on a
        /// top-level command bar.
        /// </summary>
        private CommandBarPopup AddCommandBarPopup(CommandBar commandBar, string strBeforeItem = "")
        {
            CommandBarPopup objMSPopup = null;
            CommandBarControl objMSBarControl = null;

            CommandBarControl oCmdBarBeforeItem = null;
            if (strBeforeItem != "")
            {
                foreach (CommandBarControl c in commandBar.Controls)
                {
                    if (c.Caption.IndexOf(strBeforeItem) != -1)
                    {
                        oCmdBarBeforeItem = c;
                        break;
                    }
                }
            }

            if (oCmdBarBeforeItem == null)
            {
                objMSBarControl = commandBar.Controls.Add(MsoControlType.msoControlPopup,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            else
            {
                objMSBarControl = commandBar.Controls.Add(MsoControlType.msoControlPopup,
                    Missing.Value, Missing.Value, oCmdBarBeforeItem.Index + 1, Missing.Value);
            }

            objMSPopup = objMSBarControl as CommandBarPopup;
            return objMSPopup;
        }

        /// <summary>
        /// Overload for nesting: the new popup is added inside an existing popup, searching that
        /// popup's own controls for strBeforeItem.
        /// </summary>
        private CommandBarPopup AddCommandBarPopup(CommandBarPopup popup, string strBeforeItem = "")
        {
            CommandBarPopup objMSPopup = null;
            CommandBarControl objMSBarControl = null;

            CommandBarControl oCmdBarBeforeItem = null;
            if (strBeforeItem != "")
            {
                foreach (CommandBarControl c in popup.Controls)
                {
                    if (c.Caption.IndexOf(strBeforeItem) != -1)
                    {
                        oCmdBarBeforeItem = c;
                        break;
                    }
                }
            }

            if (oCmdBarBeforeItem == null)
            {
                objMSBarControl = popup.Controls.Add(MsoControlType.msoControlPopup,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            else
            {
                objMSBarControl = popup.Controls.Add(MsoControlType.msoControlPopup,
                    Missing.Value, Missing.Value, oCmdBarBeforeItem.Index + 1, Missing.Value);
            }

            objMSPopup = objMSBarControl as CommandBarPopup;
            return objMSPopup;
        }

        /// <summary>
        /// A null window is skipped, so callers may pass a tool window that was never created.
        /// </summary>
        private void CloseCustomWindows(Window wnd)
        {
            if (wnd != null) wnd.Close();
        }

        /// <summary>
        /// OfficeApp is used late-bound, since the host type varies; if the host has no
        /// ScreenUpdating property or rejects the value, the error is swallowed and the flag is
        /// simply not applied.
        /// </summary>
        private void SetScreenUpdating(bool bFlag)
        {
            dynamic SupportApp = OfficeApp;
            try
            {
                SupportApp.ScreenUpdating = bFlag;
            }
            catch { }
        }

        /// <summary>
        /// Maps the lower-case CultureName2 to the casing of the culture folder; any other value,
        /// e.g. "it", falls back to "en-US", while "zh-hant" becomes "zh-Hant".
        /// </summary>
        private string GetCultureFolderName()
        {
            string name = "en-US";

            if (CultureName2 == "en-us")
            {
                name = "en-US";
            }
            else if (CultureName2 == "zh-hans")
            {
                name = "zh-Hans";
            }
            else if (CultureName2 == "zh-hant")
            {
                name = "zh-Hant";
            }
            else if (CultureName2 == "de")
            {
                name = "de";
            }
            else if (CultureName2 == "fr")
            {
                name = "fr";
            }
            else if (CultureName2 == "es")
            {
                name = "es";
            }

            return name;
        }

        /// <summary>
        /// Order matters: SetCultureName must run before GetCultureFolderName below, which reads
        /// the CultureName2 value it sets.
        /// </summary>
        private void InitVariableList()
        {
            //CultureName2 will be updated by this call
            string cultureName = RegEdit.GetCultureName();
            SetCultureName(cultureName);
            customCodeXmlManager = new CustomCodeXmlManager();

            // CodeBase is a file URI of the add-in assembly; LocalPath turns it into a plain path,
            // whose directory is where Icons.xml and the help file are looked up.
            Uri uri = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            ExecutingAssemblyDirectoryName = Path.GetDirectoryName(uri.LocalPath);
            string full_fn_name = Path.Combine(ExecutingAssemblyDirectoryName, "Icons.xml");
            Help_FileName = Path.Combine(ExecutingAssemblyDirectoryName, "valnetec.chm");
            // This relative culture folder is the root every library path in InitFolderStringList
            // is built on.
            CodeFolderDirectoryName = GetCultureFolderName();

            UIThreadExecutor.Init();
            // These lists are recreated on every call, discarding whatever the previous run
            // tracked.
            _listControls = new List<CommandBarControl>();
            _listAddCode = new List<CommandBarControl>();
            _listDeleteCode = new List<CommandBarControl>();
            _listAddFolder = new List<CommandBarControl>();
            _listIndexOfAdditionalCtrl = new List<int>();

            //AddIN configuration
            setting = SettingInit();
            HookList = new List<KeyboardHook>();

            // The custom lists, unlike the ones above, are created only when null, so their
            // contents survive a repeated initialisation.
            if (_listControlsCustom == null)
                _listControlsCustom = new List<CommandBarControl>();
            if (_lstSubMenuCustom == null)
                _lstSubMenuCustom = new List<CommandBarPopup>();
        }

        /// <summary>
        /// Builds relative library paths of the form &lt;culture&gt;\Generic\&lt;category&gt; for
        /// shared code and &lt;culture&gt;\&lt;MainAppName&gt;\&lt;category&gt; for host-specific
        /// code. It needs CodeFolderDirectoryName and customCodeXmlManager from InitVariableList.
        /// </summary>
        private void InitFolderStringList()
        {
            GenericFolder = "Generic";

            ApplicationFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Application);
            ArraysFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Arrays);
            Date_TimeFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Date_Time);
            FilesFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Files);
            MsgBoxesFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.MsgBoxes);
            TxtFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Txt);
            UtilityFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Utility);
            UtilityAppFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Utility);

            bool b1 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Functions));
            bool b2 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.ForsLoops));
            bool b3 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Ifs));

            // Functions and loops each keep both a generic and a host-specific folder;
            // ResetLibraryButtonTags later puts both into one button tag.
            FunctionFolder1 = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Functions);
            FunctionFolder2 = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Functions);
            ForsLoopsFolder1 = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.ForsLoops);
            ForsLoopsFolder2 = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.ForsLoops);
            // The Ifs library uses the host folder only when running in Excel and the XML lists
            // that folder; in every other case the generic folder is used.
            IfsFolder = (b3 && MainAppType == ApplicationType.Excel) ?
                Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Ifs) :
                Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Ifs);

            EventFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Events);
            TablesFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Tables);

            //CustomCode
            ObjectsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Objects);
            SettingsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Settings);

            ObjectsFolderB = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Beginner_Objects);
            SettingsFolderB = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Beginner_Settings);

            ChecksFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Checks);

            //CustomCodeBuilder
            DatabaseFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Database);

            FormsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Forms);

            ImportExportFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Import_Export);

            RecordSetsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.RecordSets);

            ReportsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Reports);
            SQLQueriesFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.SQL_Queries);

            PPTfxsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.PPT_fxs);
            PresentationsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Presentations);
            SlidesFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Slides);

            BookmarksFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Bookmarks);
            DocumentFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Document);
            FontFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Font);
            InsertFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Insert);
            ParagraphFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Paragraph);
            SelectGoToFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Select_Go_To);

            ExportFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Export);

            EmailSendFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Email_Send);
            EmailHandlingFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Email_Handling);
        }

        /// <summary>
        /// Each bar is created with Temporary set to true (the last argument), so the host does not
        /// keep it after the session. The toolbar for new custom code exists only in Excel and
        /// otherwise stays as it was.
        /// </summary>
        private void AddToolbars()
        {
            _toolbar1_Utility = _VBE.CommandBars.Add(MY_TOOLBAR1_CAPTION_Utility,
                MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar1_Utility.Visible = true;

            // The basic toolbar is created only further down, so on a first run this read meets a
            // null field; the catch then leaves the row unchanged.
            try { _toolbar1_Utility.RowIndex = _toolbar2_CodeLibraryBasic.RowIndex; }
            catch { }

            _toolbar1_Utility.Left = 0;

            _toolbar2_CodeLibraryBasic = _VBE.CommandBars.Add(MY_TOOLBAR2_CAPTION_Basic,
                                            MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar2_CodeLibraryBasic.Visible = true;

            _toolbar3_CodeLibraryExperienced = _VBE.CommandBars.Add(MY_TOOLBAR3_CAPTION_Experienced,
                MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar3_CodeLibraryExperienced.Visible = true;

            // The experienced toolbar shares the basic toolbar's row, and the code-builder toolbar
            // goes one row below it with Left 0 to start that row. RefreshToolbarPosition later
            // replaces these positions with the saved ones.
            try { _toolbar3_CodeLibraryExperienced.RowIndex = _toolbar2_CodeLibraryBasic.RowIndex; }
            catch { }

            _toolbar4_CodeBuilders = _VBE.CommandBars.Add(MY_TOOLBAR4_CAPTION_CodeBuilder,
                MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar4_CodeBuilders.Visible = true;

            try { _toolbar4_CodeBuilders.RowIndex = _toolbar2_CodeLibraryBasic.RowIndex + 1; }
            catch { }

            _toolbar4_CodeBuilders.Left = 0;

            if (MainAppType == ApplicationType.Excel)
            {
                _toolbar5_NewCustom = _VBE.CommandBars.Add(MY_TOOLBAR5_CAPTION_NewCustom,
                    MsoBarPosition.msoBarTop, Missing.Value, true);
                _toolbar5_NewCustom.Visible = true;
            }

            _toolbar6_CustomCode = _VBE.CommandBars.Add(MY_TOOLBAR6_CAPTION_Custom,
                                            MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar6_CustomCode.Visible = true;

            _toolbar7_ClipboardHistory = _VBE.CommandBars.Add(MY_TOOLBAR7_CAPTION_Clipboard,
                                            MsoBarPosition.msoBarTop, Missing.Value, true);
            _toolbar7_ClipboardHistory.Visible = true;
        }

        /// <summary>
        /// Null-safe, because the button fields for libraries of other hosts may never have been
        /// created.
        /// </summary>
        void SetButtonTag(CommandBarButton button, string tag)
        {
            if (button != null)
            {
                button.Tag = tag;
            }
        }

        /// <summary>
        /// Each tag has the form "[folder]" or, for two-folder libraries, "[folder1,folder2]". A
        /// tag is written only when the XML knows at least one of its folders; otherwise the button
        /// keeps its existing tag.
        /// </summary>
        private void ResetLibraryButtonTags()
        {
            //re-setting the tag on forms buttons to give a path to 'Edit code' option
            if (customCodeXmlManager.DirectoryExistsInXml(ApplicationFolder))
                SetButtonTag(_buttonMenuApplication, "[" + ApplicationFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(IfsFolder))
                SetButtonTag(_buttonMenuIfs, "[" + IfsFolder + "]");

            // Either folder existing is enough, and the tag then lists both paths even if only one
            // of them is in the XML.
            if (customCodeXmlManager.DirectoryExistsInXml(ForsLoopsFolder1) ||
                customCodeXmlManager.DirectoryExistsInXml(ForsLoopsFolder2))
                SetButtonTag(_buttonMenuForsLoops, "[" + ForsLoopsFolder1 + "," + ForsLoopsFolder2 + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(FunctionFolder1) ||
                customCodeXmlManager.DirectoryExistsInXml(FunctionFolder2))
                SetButtonTag(_buttonMenuFunctions, "[" + FunctionFolder1 + "," + FunctionFolder2 + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(EventFolder))
                SetButtonTag(_buttonMenuEvents, "[" + EventFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ExportFolder))
                SetButtonTag(_buttonMenuExport, "[" + ExportFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(EmailSendFolder))
                SetButtonTag(_buttonMenuEmailSend, "[" + EmailSendFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(EmailHandlingFolder))
                SetButtonTag(_buttonMenuEmailHandling, "[" + EmailHandlingFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(MsgBoxesFolder))
                SetButtonTag(_buttonMenuMsgBoxes, "[" + MsgBoxesFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(UtilityFolder))
                SetButtonTag(_buttonMenuUtility, "[" + UtilityFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(TxtFolder))
                SetButtonTag(_buttonMenuTxt, "[" + TxtFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(Date_TimeFolder))
                SetButtonTag(_buttonMenuDate_Time, "[" + Date_TimeFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(FilesFolder))
                SetButtonTag(_buttonMenuFiles, "[" + FilesFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ArraysFolder))
                SetButtonTag(_buttonMenuArrays, "[" + ArraysFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(TablesFolder))
                SetButtonTag(_buttonMenuTables, "[" + TablesFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ChecksFolder))
                SetButtonTag(_buttonMenuChecks, "[" + ChecksFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(DatabaseFolder))
                SetButtonTag(_buttonMenuDatabase, "[" + DatabaseFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(FormsFolder))
                SetButtonTag(_buttonMenuForms, "[" + FormsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ImportExportFolder))
                SetButtonTag(_buttonMenuImportExport, "[" + ImportExportFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(RecordSetsFolder))
                SetButtonTag(_buttonMenuRecordSets, "[" + RecordSetsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ReportsFolder))
                SetButtonTag(_buttonMenuReports, "[" + ReportsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(SQLQueriesFolder))
                SetButtonTag(_buttonMenuSQLQueries, "[" + SQLQueriesFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(PPTfxsFolder))
                SetButtonTag(_buttonMenuPPTfxs, "[" + PPTfxsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(PresentationsFolder))
                SetButtonTag(_buttonMenuPresentations, "[" + PresentationsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(SlidesFolder))
                SetButtonTag(_buttonMenuSlides, "[" + SlidesFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(BookmarksFolder))
                SetButtonTag(_buttonMenuBookmarks, "[" + BookmarksFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(DocumentFolder))
                SetButtonTag(_buttonMenuDocument, "[" + DocumentFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(FontFolder))
                SetButtonTag(_buttonMenuFont, "[" + FontFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(InsertFolder))
                SetButtonTag(_buttonMenuInsert, "[" + InsertFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ParagraphFolder))
                SetButtonTag(_buttonMenuParagraph, "[" + ParagraphFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(SelectGoToFolder))
                SetButtonTag(_buttonMenuSelectGoTo, "[" + SelectGoToFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ObjectsFolder))
                SetButtonTag(_buttonMenuObjects, "[" + ObjectsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(SettingsFolder))
                SetButtonTag(_buttonMenuSettings, "[" + SettingsFolder + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(ObjectsFolderB))
                SetButtonTag(_buttonMenuObjectsB, "[" + ObjectsFolderB + "]");

            if (customCodeXmlManager.DirectoryExistsInXml(SettingsFolderB))
                SetButtonTag(_buttonMenuSettingsB, "[" + SettingsFolderB + "]");
        }

        /// <summary>
        /// The toolbar list and the saved-position list are built in the same fixed order, so index
        /// i pairs each toolbar with its own registry entry. Toolbars that were never created (e.g.
        /// the Excel-only one in Word) are null and skipped, though their saved entry is still
        /// read.
        /// </summary>
        private void RefreshToolbarPosition()
        {
            List<CommandBar> lstToolbar = new List<CommandBar>();
            lstToolbar.Add(_toolbar1_Utility);
            lstToolbar.Add(_toolbar2_CodeLibraryBasic);
            lstToolbar.Add(_toolbar3_CodeLibraryExperienced);
            lstToolbar.Add(_toolbar4_CodeBuilders);
            lstToolbar.Add(_toolbar5_NewCustom);
            lstToolbar.Add(_toolbar6_CustomCode);
            lstToolbar.Add(_toolbar7_ClipboardHistory);

            int maxRowIndex = RegEdit.GetMaxRowIndex();
            List<TBPos> lstPBPos = new List<TBPos>();
            TBPos tbPost;

            tbPost = RegEdit.GetTBPos(Toolbar.TB1_Utility);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB2_Basic);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB3_Experienced);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB4_CodeBuilders);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB5_NewCustom);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB6_Custom);
            lstPBPos.Add(tbPost);

            tbPost = RegEdit.GetTBPos(Toolbar.TB7_Clipboard);
            lstPBPos.Add(tbPost);

            List<int> lstLeftPos = new List<int>();

            // The first pass applies each saved row and collects the left offsets of the toolbars
            // that exist; the second pass applies every row again once all bars have been moved.
            for (int i = 0; i < lstToolbar.Count; ++i)
            {
                if (lstToolbar[i] != null)
                {
                    lstToolbar[i].RowIndex = lstPBPos[i].RowIndex;
                    lstLeftPos.Add(lstPBPos[i].Left);
                }
            }

            for (int i = 0; i < lstToolbar.Count; ++i)
            {
                if (lstToolbar[i] != null)
                {
                    lstToolbar[i].RowIndex = lstPBPos[i].RowIndex;
                }
            }

            // The offsets are sorted and de-duplicated so toolbars are placed from left to right.
            // E.g. saved lefts 300, 0, 300 give [0, 300]: the bar at 0 is placed first, then both
            // bars at 300.
            lstLeftPos.Sort();
            lstLeftPos = lstLeftPos.Distinct().ToList();

            for (int i = 0; i < lstLeftPos.Count; ++i)
            {
                var temp = lstLeftPos[i];
                for (int j = 0; j < lstToolbar.Count; ++j)
                {
                    // Each offset is matched against every saved entry, so several toolbars with
                    // the same saved left are all set in that one step.
                    if (lstPBPos[j].Left == temp)
                    {
                        if (lstToolbar[j] != null)
                            lstToolbar[j].Left = temp;
                    }
                }
            }

            // Only the local list is emptied; the toolbars stay referenced by their fields.
            lstToolbar.Clear();
        }

        private void CheckCodeVBA() { }

        /// <summary>
        /// Runs once at startup. Toolbars must exist before buttons are added, and all bars must
        /// exist before RefreshToolbarPosition restores their saved places. The window, hook and
        /// version steps follow once the bars are in place.
        /// </summary>
        private void InitializeAddIn()
        {
            InitVariableList();
            InitFolderStringList();
            AddToolbars();
            AddUtilityToolbarButtons();
            AddCodeLibraryButtons();
            AddCustomCodeBuilderToolbarButtons();
            AddCodeBuilderToolbarButtons();
            AddCustomCodeToolbarButtons();
            AddClipboardToolbarButtons();
            AddMenuButtons();
            RefreshButtons();
            ShowClipboardHistoryToolbar();
            RefreshToolbarPosition();

            WatchingCodePane();
            LoadToolWindows();
            HookStart();
            SetHOOK();
            ValidateVersion();

            // I don't need in Word and PowerPoint.
            if (MainAppType == ApplicationType.Excel)
            {
                // The timer is created only once per session and only in Excel; its first tick
                // stops it, so it acts as a one-shot delay after startup.
                if (timer1 == null)
                {
                    timer1 = new System.Windows.Forms.Timer();
                    timer1.Tick += new System.EventHandler(Timer1_Tick);

                    timer1.Enabled = true;
                    timer1.Start();
                }
            }

            // _wndMain is read by GetMainWindowHandle and GetMainHwnd, so those must not be called
            // before this line has run.
            _wndMain = _VBE.MainWindow; //HWND
            GC_Collect();
        }

        public System.Windows.Forms.IWin32Window GetMainWindowHandle()
        {
            // Control.FromHandle returns null unless a Windows Forms control in this process owns
            // that handle.
            return Control.FromHandle((System.IntPtr)_wndMain.HWnd);
        }

        public System.IntPtr GetMainHwnd()
        {
            return (System.IntPtr)_wndMain.HWnd;
        }

        /// <summary>
        /// Stopping first makes the tick fire once. The loop form is shown modelessly at x = minus
        /// twice its width (e.g. width 400 gives x = -800), so it loads off screen and is closed
        /// again.
        /// </summary>
        void Timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;

            // Hack to get Loop Form to cache its size and type and load stuff
            if (dlgLoop == null)
                dlgLoop = new ValneTec.Forms.FrmLoops(false);
            dlgLoop.Location = new System.Drawing.Point(-dlgLoop.Width * 2, 0);
            // Turning off location saving keeps the off-screen position from being stored; it is
            // switched back on right after Close, so later real uses save normally.
            dlgLoop.bSaveLocation = false;
            dlgLoop.ShowModeless(this, null, true);
            dlgLoop.Close();
            dlgLoop.bSaveLocation = true;
            bDlgLoopLoaded = true;
        }

        //Loading All Tools Windows that were previously open
        private void LoadToolWindows()
        {
            //Load stuff in visible order

            //Project Explorer
            if (IsVisibleToolWindow(_wndSuperProjectExplorer, "1")) ShowSuperProjectExplorer();

            //Code Fragment Window
            if (IsVisibleToolWindow(_wndCodeFragment)) ShowCodeFragment();

            //Code Generator
            if (IsVisibleToolWindow(_wndCodeGenerator)) ShowCodeGenerator();
        }

        /// <summary>
        /// The visibility flag is stored in the registry under the window's caption, and only "1"
        /// counts as visible. The Project Explorer passes "1" as the default so it opens on a first
        /// run; a null window is always treated as hidden.
        /// </summary>
        private bool IsVisibleToolWindow(Window window, string defaultvalue = "0")
        {
            if (window != null)
            {
                string fn = window.Caption;
                string val = RegEdit.GetValue(fn, defaultvalue);
                bool b = val == "1" ? true : false;

                return b;
            }

            return false;
        }

        /// <summary>
        /// Saves the state of the same three tool windows that LoadToolWindows restores, through a
        /// per-window overload.
        /// </summary>
        private void SaveToolWindows()
        {
            SaveToolWindows(_wndSuperProjectExplorer);
            SaveToolWindows(_wndCodeFragment);
            SaveToolWindows(_wndCodeGenerator);
        }
    }
}
