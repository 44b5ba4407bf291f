/*
 * Switches the add-in's user-interface language and refreshes everything that depends on it.
 * SetCultureName stores the chosen culture in the registry and on the current thread, maps it to a
 * language value and redraws the flag buttons. ResetStrings rebuilds the code-library folder
 * paths, the library button tags, the captions of custom menu buttons read from an XML document,
 * and the captions and descriptions of the fixed command bar controls. Folder paths and captions
 * come from Resources properties, so they are read again after the culture changes. The two
 * event-list getters fill their cached lists once from line-separated resource strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using ValneTec.Properties;
using ValneTec.Utils;
using PelneLia.Interop.Extensibility;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Access = Microsoft.Office.Interop.Access;
using Outlook = Microsoft.Office.Interop.Outlook;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Json = Newtonsoft.Json;
namespace ValneTec
{
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Returns the cached, sorted workbook event names, filling the list on first use from the
        /// resource string StringWorkbookEvents split into lines. The cache counts as empty only
        /// while the list has no entries, so a resource that yields no lines is read again on each
        /// call. The same list instance is returned every time, so a caller that changes it changes
        /// the cache. Duplicate lines are kept.
        /// </summary>
        public List<string> GetWorkbookEvents()
        {
            if (_lstWorkbookEvent.Count == 0)
            {
                string[] lines = StringUtils.GetLines(Properties.Resources.StringWorkbookEvents);
                for (int i = 0; i < lines.Count(); i++)
                {
                    string aLine = lines[i];
                    _lstWorkbookEvent.Add(aLine);
                }
                // List<string>.Sort uses the default string comparer, so the order follows the
                // current culture's comparison rules rather than raw character codes. Sorting
                // happens once, when the list is filled.
                _lstWorkbookEvent.Sort();
            }
            return _lstWorkbookEvent;
        }
        /// <summary>
        /// Same lazy fill-and-sort scheme as GetWorkbookEvents, reading StringWorksheetEvents into
        /// _lstWorksheetEvent. The two caches are independent of each other.
        /// </summary>
        public List<string> GetWorksheetEvents()
        {
            if (_lstWorksheetEvent.Count == 0)
            {
                string[] lines = StringUtils.GetLines(Properties.Resources.StringWorksheetEvents);
                for (int i = 0; i < lines.Count(); i++)
                {
                    string aLine = lines[i];
                    _lstWorksheetEvent.Add(aLine);
                }
                _lstWorksheetEvent.Sort();
            }
            return _lstWorksheetEvent;
        }

        /// <summary>
        /// Sets both the caption and the description text of a command bar control. A null control
        /// is skipped, so callers can pass controls that were never created in the current host.
        /// Any exception from the COM property setters is swallowed; if setting Caption throws, the
        /// description is left unchanged. The description defaults to an empty string when it is
        /// omitted.
        /// </summary>
        private void SetControlCaptionAndDescription(CommandBarControl ctrl, string strCaption, string strDescription = "")
        {
            if (ctrl != null)
            {
                try
                {
                    ctrl.Caption = strCaption;
                    ctrl.DescriptionText = strDescription;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds every code-library folder path as a relative path under the culture folder from
        /// GetCultureFolderName. Paths under GenericFolder are shared across hosts, and paths under
        /// MainAppName belong to the current host. The last segment of each path is a Resources
        /// string, so the paths are rebuilt here to follow the strings of the current language. For
        /// example, with culture folder C, MainAppName M and resource value T for Tables,
        /// TablesFolder becomes C\M\T.
        /// </summary>
        private void ResetLibraryButtonFolderPaths()
        {
            CodeFolderDirectoryName = GetCultureFolderName();

            // GenericFolder is assigned before the combinations below, all of which read it.
            GenericFolder = "Generic";
            ApplicationFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Application);
            ArraysFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Arrays);
            Date_TimeFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Date_Time);
            FilesFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Files);
            MsgBoxesFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.MsgBoxes);
            UtilityFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Utility);

            // UtilityAppFolder pairs the Utility resource with the host's folder, while
            // UtilityFolder above uses the generic one; both paths exist side by side.
            UtilityAppFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Utility);
            TxtFolder = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Txt);

            // Each check asks customCodeXmlManager whether the host-specific folder is listed in
            // its XML, not whether the folder exists on disk.
            bool bools_exist1 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Functions));
            bool bools_exist2 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.ForsLoops));
            bool bools_exist3 = customCodeXmlManager.DirectoryExistsInXml(Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Ifs));

            FunctionFolder1 = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Functions);
            string FunctionFolder2 = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Functions);
            // ForsLoops keeps both a generic and a host-specific path in fields.
            ForsLoopsFolder1 = Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.ForsLoops);
            ForsLoopsFolder2 = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.ForsLoops);
            // The host-specific Ifs folder is used only when that folder is listed in the XML and
            // the host is Excel. In every other case, including a listed folder under any other
            // host, IfsFolder falls back to the generic Ifs folder.
            IfsFolder = (bools_exist3&&MainAppType==ApplicationType.Excel) ? Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Ifs) : Path.Combine(CodeFolderDirectoryName, GenericFolder, Resources.Ifs);

            // These are computed whatever the host is. The folder name simply includes
            // MainAppName, so a host with no matching folder still gets a path.
            EventFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Events);
            TablesFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Tables);

            ObjectsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Objects);
            SettingsFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Settings);

            // The B variants point at the Beginner_Objects and Beginner_Settings resource folders,
            // alongside the plain Objects and Settings ones.
            ObjectsFolderB = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Beginner_Objects);
            SettingsFolderB = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Beginner_Settings);

            ChecksFolder = Path.Combine(CodeFolderDirectoryName, MainAppName, Resources.Checks);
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
        /// Returns the first element anywhere in xmlDocNewCustom, in document order, whose id
        /// attribute equals id, or null when none does. The string comparison is ordinal and
        /// case-sensitive. An element without an id attribute compares as null, so a null id would
        /// match the first such element.
        /// </summary>
        private XElement GetElementById(string id)
        {
            // 在 XML 中查找匹配的元素
            return xmlDocNewCustom.Descendants().FirstOrDefault(e => e.Attribute("id")?.Value == id);
        }

        /// <summary>
        /// Reapplies the caption and description of every fixed command bar control from Resources
        /// so they show in the current language. Null controls are skipped by
        /// SetControlCaptionAndDescription, so controls that were not created in this host cause no
        /// error. Several controls take the caption from an underscore-prefixed resource and the
        /// description from the plain one; for example, _buttonProcedure gets Resources._Procedure
        /// as caption and Resources.Procedure as description.
        /// </summary>
        private void ResetCommandBarControls()
        {
            // Some text needed to be reset after changing their language;
            SetControlCaptionAndDescription(_popupCustomCode, Resources.Custom_Code, Resources.Custom_Code);
            SetControlCaptionAndDescription(_buttonExample, Resources.Example, Resources.Example);
            // Each control in these three lists gets the one shared caption of its list.
            foreach (CommandBarControl ctrl in _listAddCode)
            {
                SetControlCaptionAndDescription(ctrl, Resources._Add_Code, Resources._Add_Code);
            }
            foreach (CommandBarControl ctrl in _listDeleteCode)
            {
                SetControlCaptionAndDescription(ctrl, Resources._Delete_Code, Resources._Delete_Code);
            }
            foreach (CommandBarControl ctrl in _listAddFolder)
            {
                SetControlCaptionAndDescription(ctrl, Resources.Add_Folder, Resources.Add_Folder);
            }

            // The fully qualified name refers to the same Resources class as the other calls.
            SetControlCaptionAndDescription(_popupLanguage, ValneTec.Properties.Resources.Lang, ValneTec.Properties.Resources.Lang);

            SetControlCaptionAndDescription(_buttonSuperProjectExplorerTB, Resources.z_Code_Explorer, Resources.z_Code_Explorer);
            SetControlCaptionAndDescription(_buttonSuperFindTB, Resources.z_Find_All, Resources.z_Find_All);
            SetControlCaptionAndDescription(_buttonAPIViewerTB, Resources.z_API_Viewer, Resources.z_API_Viewer);
            SetControlCaptionAndDescription(_buttonCodeFragmentTB, Resources.z_Code_Fragment, Resources.z_Code_Fragment);
            SetControlCaptionAndDescription(_buttonCodeGeneratorTB, Resources.z_AI_Code_Generator, Resources.z_AI_Code_Generator);
            SetControlCaptionAndDescription(_buttonTabIndexOrder, Resources.z_Tab_Index_Order, Resources.z_Tab_Index_Order);

            SetControlCaptionAndDescription(_buttonAddCustomFolder, Resources.Add_Folder, Resources.Add_Folder);
            SetControlCaptionAndDescription(_buttonEditCustom, Resources.Edit, Resources.Edit);
            SetControlCaptionAndDescription(_buttonProcedure, Resources._Procedure, Resources.Procedure);

            SetControlCaptionAndDescription(_buttonMenuApplication, Resources._Application, Resources.Application);
            SetControlCaptionAndDescription(_buttonMenuIfs, Resources.Ifs, Resources.Ifs);
            SetControlCaptionAndDescription(_buttonMenuForsLoops, Resources.ForsLoops, Resources.ForsLoops);
            // The Functions menu takes its caption from F_xs and its description from Functions,
            // which are two separate entries.
            SetControlCaptionAndDescription(_buttonMenuFunctions, Resources.F_xs, Resources.Functions);
            SetControlCaptionAndDescription(_buttonMenuEvents, Resources.Events, Resources.Events);
            SetControlCaptionAndDescription(_buttonMenuExport, Resources._Export, Resources.Export);
            SetControlCaptionAndDescription(_buttonMenuEmailSend, Resources._Email_Send, Resources.Email_Send);
            SetControlCaptionAndDescription(_buttonMenuEmailHandling, Resources._Email_Handling, Resources.Email_Handling);

            SetControlCaptionAndDescription(_buttonMenuMsgBoxes, Resources.MsgBoxes, Resources.MsgBoxes);
            SetControlCaptionAndDescription(_buttonMenuUtility, Resources.Utility, Resources.Utility);
            SetControlCaptionAndDescription(_buttonMenuTxt, Resources.Text0, Resources.Text0);
            SetControlCaptionAndDescription(_buttonMenuDate_Time, Resources._DateTime, Resources.Date_Time);
            SetControlCaptionAndDescription(_buttonMenuFiles, Resources._Files, Resources.Files);
            SetControlCaptionAndDescription(_buttonMenuArrays, Resources.Arrays, Resources.Arrays);

            SetControlCaptionAndDescription(_buttonMenuTables, Resources._Tables, Resources.Tables);
            SetControlCaptionAndDescription(_buttonMenuChecks, Resources._Checks, Resources.Checks);
            SetControlCaptionAndDescription(_buttonMenuDatabase, Resources._Database, Resources.Database);
            SetControlCaptionAndDescription(_buttonMenuForms, Resources._Forms, Resources.Forms);
            SetControlCaptionAndDescription(_buttonMenuImportExport, Resources._Import_Export, Resources.Import_Export);
            SetControlCaptionAndDescription(_buttonMenuRecordSets, Resources._RecordSets, Resources.RecordSets);
            SetControlCaptionAndDescription(_buttonMenuReports, Resources._Reports, Resources.Reports);
            SetControlCaptionAndDescription(_buttonMenuSQLQueries, Resources._SQL_Queries, Resources.SQL_Queries);

            SetControlCaptionAndDescription(_buttonMenuPPTfxs, Resources._PPT_fxs, Resources.PPT_fxs);
            SetControlCaptionAndDescription(_buttonMenuPresentations, Resources._Presentations, Resources.Presentations);
            SetControlCaptionAndDescription(_buttonMenuSlides, Resources._Slides, Resources.Slides);

            SetControlCaptionAndDescription(_buttonMenuBookmarks, Resources._Bookmarks, Resources.Bookmarks);
            SetControlCaptionAndDescription(_buttonMenuDocument, Resources._Document, Resources.Document);
            SetControlCaptionAndDescription(_buttonMenuFont, Resources._Font, Resources.Font);
            SetControlCaptionAndDescription(_buttonMenuInsert, Resources._Insert, Resources.Insert);
            SetControlCaptionAndDescription(_buttonMenuParagraph, Resources._Paragraph, Resources.Paragraph);
            SetControlCaptionAndDescription(_buttonMenuSelectGoTo, Resources._Select_Go_To, Resources.Select_Go_To);

            SetControlCaptionAndDescription(_buttonMenuObjects, Resources.O_bjects, Resources.O_bjects);
            SetControlCaptionAndDescription(_buttonMenuSettings, Resources.Settings, Resources.Settings);

            SetControlCaptionAndDescription(_buttonMenuObjectsB, Resources.O_bjects, Resources.O_bjects);
            SetControlCaptionAndDescription(_buttonMenuSettingsB, Resources._Settings, Resources.Settings);

            SetControlCaptionAndDescription(_buttonCopyAndPaste, Resources.Copy_Paste, Resources.Copy_Paste);

            SetControlCaptionAndDescription(_buttonLoops, Resources._Loops, Resources.Loops);
            SetControlCaptionAndDescription(_buttonMessageBox, Resources.MessageBox_Builder, Resources.MessageBox_Builder);
            SetControlCaptionAndDescription(_buttonInputBox, Resources.InputBox_Builder, Resources.InputBox_Builder);
            SetControlCaptionAndDescription(_buttonSelectBox, Resources.SelectBox_Builder, Resources.SelectBox_Builder);
            SetControlCaptionAndDescription(_buttonSelectFileBox, Resources.Select_File_s_Dialog_Box, Resources.Select_File_s_Dialog_Box);
            SetControlCaptionAndDescription(_buttonSelectFilesBox, Resources.Open_File_s_Dialog_Box, Resources.Open_File_s_Dialog_Box);
            SetControlCaptionAndDescription(_buttonSelectFolderBox, Resources.Select_Folder_Dialog_Box, Resources.Select_Folder_Dialog_Box);
            SetControlCaptionAndDescription(_buttonSaveAsDialogBox, Resources.Save_As_Dialog_Box, Resources.Save_As_Dialog_Box);
            SetControlCaptionAndDescription(_buttonFormat, Resources._Format, Resources.Format);
            SetControlCaptionAndDescription(_buttonArray, Resources._Array, Resources.Array);
            SetControlCaptionAndDescription(_buttonFileWzd, Resources.File, Resources.File);
            SetControlCaptionAndDescription(_buttonClassBuilder, Resources._Class, Resources._Class);
            SetControlCaptionAndDescription(_buttonPropertyBuilder, Resources._Property, Resources._Property);
            SetControlCaptionAndDescription(_buttonUserFormBuilder, Resources.UserForm, Resources.UserForm);

            SetControlCaptionAndDescription(_buttonIE, Resources.IE, Resources.IE);
            SetControlCaptionAndDescription(_buttonGithub, Resources.Github, Resources.Github);

            SetControlCaptionAndDescription(_cbxClipboardHistory, Resources.Clipboard_History, Resources.Clipboard_History);
            SetControlCaptionAndDescription(_buttonPasteFromClipboardHistory, Resources.Paste_From_Clipboard_History, Resources.Paste_From_Clipboard_History);
            SetControlCaptionAndDescription(_buttonClipboardHistoryClear, Resources.z_Clear_History, Resources.z_Clear_History);
            // The caption and description differ here: the caption is Show_Preview and the
            // description is Show_Hide_Preview.
            SetControlCaptionAndDescription(_buttonPreviewClipboard, Resources.Show_Preview, Resources.Show_Hide_Preview);

            SetControlCaptionAndDescription(_buttonComment, Resources.z_Comment, Resources.z_Comment);
            SetControlCaptionAndDescription(_buttonLineNumbers, Resources.Line_Numbers, Resources.Line_Numbers);
            SetControlCaptionAndDescription(_buttonSortCode, Resources.Sort_Code, Resources.Sort_Code);
            SetControlCaptionAndDescription(_buttonAutoIndent, Resources.z_Auto_Indent, Resources.z_Auto_Indent);
            SetControlCaptionAndDescription(_buttonRemoveExcessLineBreaks, Resources.Remove_Excess_Line_Breaks, Resources.Remove_Excess_Line_Breaks);
            // The description uses Remove_Excess_Line_Breaks_For_0, an entry separate from the one
            // used for the caption.
            SetControlCaptionAndDescription(_buttonRemoveExcessLineBreaksForAllCodeModules, Resources.Remove_Excess_Line_Breaks_For_, Resources.Remove_Excess_Line_Breaks_For_0);

            SetControlCaptionAndDescription(_buttonImportFiles, Resources.Import_Files, Resources.Import_Files);
            SetControlCaptionAndDescription(_buttonExportFiles, Resources.Export_Files, Resources.Export_Files);
            SetControlCaptionAndDescription(_buttonSetting, Resources.Setting, Resources.Setting);
            SetControlCaptionAndDescription(_buttonHelp, Resources.Help, Resources.Help);
            SetControlCaptionAndDescription(_buttonAbout, Resources.About_, Resources.About_);

            SetControlCaptionAndDescription(_buttonBack, Resources.Back, Resources.Back);
            SetControlCaptionAndDescription(_buttonForward, Resources.Forward, Resources.Forward);
            SetControlCaptionAndDescription(_buttonToggleBookmark, Resources.Toggle_Bookmark, Resources.Toggle_Bookmark);
            SetControlCaptionAndDescription(_buttonNextBookmark, Resources.Next_Bookmark, Resources.Next_Bookmark);
            SetControlCaptionAndDescription(_buttonCloseAllWindows, Resources.z_Close_All_Windows, Resources.z_Close_All_Windows);
            SetControlCaptionAndDescription(_buttonCloseAllWindowsExceptActive, Resources.z_Close_All_Windows_Except_Active_Window, Resources.z_Close_All_Windows_Except_Active_Window);
            SetControlCaptionAndDescription(_buttonRComment, Resources._Comment, Resources._Comment);
            SetControlCaptionAndDescription(_buttonRUnComment, Resources._Uncomment, Resources._Uncomment);
            SetControlCaptionAndDescription(_buttonRAutoIndent, Resources.Auto_Indent0, Resources.Auto_Indent0);
            SetControlCaptionAndDescription(_buttonRRemoveExcessLineBreaks, Resources._Remove_Excess_Line_Breaks, Resources._Remove_Excess_Line_Breaks);
            SetControlCaptionAndDescription(_buttonRClearImmediate, Resources._Clear, Resources._Clear);
            SetControlCaptionAndDescription(_popupREvent, Resources.Events, Resources.Events);
            // These are separate control instances that share one caption per group: three Copy
            // Special, three Paste Special, and two each of Import Files and Export Files.
            SetControlCaptionAndDescription(_buttonRCopySpecial0, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(_buttonRCopySpecial1, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(_buttonRCopySpecial2, Resources.Copy_Special, Resources.Copy_Special);
            SetControlCaptionAndDescription(_buttonRPasteSpecial0, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(_buttonRPasteSpecial1, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(_buttonRPasteSpecial2, Resources.Paste_Special, Resources.Paste_Special);
            SetControlCaptionAndDescription(_buttonRImportFiles0, Resources.Import_Files0, Resources.Import_Files0);
            SetControlCaptionAndDescription(_buttonRImportFiles1, Resources.Import_Files0, Resources.Import_Files0);
            SetControlCaptionAndDescription(_buttonRExportFiles0, Resources.Export_Files0, Resources.Export_Files0);
            SetControlCaptionAndDescription(_buttonRExportFiles1, Resources.Export_Files0, Resources.Export_Files0);
        }

        /// <summary>
        /// Recaptions each custom top-menu button from the XML element whose id is stored in the
        /// button's Tag. The menu key is "menu" for en-us and "menu-" plus the lowercased culture
        /// name otherwise, such as "menu-zh-hans" or "menu-de". GetMenuNameOfXElement receives the
        /// key together with the element, and its result becomes both the caption and the
        /// description. CultureName2 is set in SetCultureName, so the key reflects a new culture
        /// only after that call.
        /// </summary>
        private void ResetCustomCodeBuilderButtons()
        {
            // The comparison is against lowercase "en-us" because CultureName2 is stored
            // lowercased.
            string temp_menu = "menu" + (CultureName2 == "en-us" ? "" : "-" + CultureName2);

            foreach (CommandBarButton newCustomTopMenuButton in _listNewCustomTopMenuButton)
            {
                // Each custom button's Tag holds the id of its XML element, then ":culture" once its
                // menu has been built. If no element has that id, GetElementById returns null, which
                // is passed on unchanged.
                string id = newCustomTopMenuButton.Tag.SplitByColon()[0];
                XElement ndTemp = GetElementById(id);
                string caption = GetMenuNameOfXElement(ndTemp, temp_menu);
                // The caption is set directly on the button, not through
                // SetControlCaptionAndDescription, so exceptions from these setters are not
                // swallowed here.
                newCustomTopMenuButton.Caption = caption;
                newCustomTopMenuButton.DescriptionText = caption;
            }
        }

        /// <summary>
        /// Refreshes all culture-dependent state while screen updating is switched off between the
        /// two SetScreenUpdating calls. Folder paths are rebuilt before ResetLibraryButtonTags
        /// runs, so any path field it reads already holds the current culture's value. The custom
        /// and fixed control captions follow.
        /// </summary>
        private void ResetStrings()
        {
            SetScreenUpdating(false);
            ResetLibraryButtonFolderPaths();
            ResetLibraryButtonTags();

            ResetCustomCodeBuilderButtons();

            ResetCommandBarControls();
            SetScreenUpdating(true);

        }

        /// <summary>
        /// Applies a UI culture name, persists it through RegEdit, and sets Language and the flag
        /// pictures of the language buttons. Returns true when the requested name differs, ignoring
        /// case, from the name stored before the call, and false when it is the same; for example,
        /// an old value of "de" and a request of "DE" gives false.
        /// </summary>
        private bool SetCultureName(string ci_name)
        {
            // The old name is read before anything is written, since the registry value is
            // overwritten just below.
            string old_culturename = RegEdit.GetCultureName();
            try
            {
                CultureName = ci_name;
                // CultureName2 is the name as given, lowercased, not the normalized CultureInfo
                // name, so the comparisons below depend on the caller's spelling apart from case.
                CultureName2 = CultureName.ToLower();
                RegEdit.SetCultureName(ci_name);

                // new CultureInfo throws for a name it does not recognize. By then the fields and
                // the registry already hold ci_name, so the catch block overwrites all of them.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(ci_name);
            }
            catch
            {
                // On any failure above, the fields, the registry and the thread UI culture are all
                // reset to RegEdit.DefaultCultureName, so they stay consistent with one another.
                CultureName = RegEdit.DefaultCultureName;
                CultureName2 = CultureName.ToLower();
                RegEdit.SetCultureName(CultureName);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureName);
            }
            // English is the default. A valid culture outside the six listed, such as "it", leaves
            // Language as English while the thread UI culture stays at that culture.
            Language = Enum_Language.English;
            if (CultureName2 == "en-us")
            {
                Language = Enum_Language.English;
            }
            else if (CultureName2 == "zh-hans")
            {
                Language = Enum_Language.ZhHanS;
            }
            else if (CultureName2 == "zh-hant")
            {
                Language = Enum_Language.ZhHanT;
            }
            else if (CultureName2 == "de")
            {
                Language = Enum_Language.German;
            }
            else if (CultureName2 == "fr")
            {
                Language = Enum_Language.French;
            }
            else if (CultureName2 == "es")
            {
                Language = Enum_Language.Spanish;
            }
            // Each flag button gets its flag bitmap passed with a flag that is true only for the
            // button of the selected language. Buttons that have not been created yet are skipped.
            if (_buttonEnglish != null) { _buttonEnglish.Picture = ConvertImage.Convert(Properties.Resources.usa_flag, Language == Enum_Language.English); }
            if (_buttonZhHanS != null) { _buttonZhHanS.Picture = ConvertImage.Convert(Properties.Resources.china_flag, Language == Enum_Language.ZhHanS); }
            if (_buttonZhHanT != null) { _buttonZhHanT.Picture = ConvertImage.Convert(Properties.Resources.taiwan_flag, Language == Enum_Language.ZhHanT); }
            if (_buttonGerman != null) { _buttonGerman.Picture = ConvertImage.Convert(Properties.Resources.germany_flag, Language == Enum_Language.German); }
            if (_buttonFrench != null) { _buttonFrench.Picture = ConvertImage.Convert(Properties.Resources.france_flag, Language == Enum_Language.French); }
            if (_buttonSpanish != null) { _buttonSpanish.Picture = ConvertImage.Convert(Properties.Resources.spain_flag, Language == Enum_Language.Spanish); }

            // The comparison uses ci_name, not the fallback, so an unrecognized name that differs
            // from the old one still returns true even though the default culture was applied.
            if (old_culturename.ToLower() == ci_name.ToLower()) return false;
            return true;
        }
    }
}
