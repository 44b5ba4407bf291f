/*
 * Holds the click handlers behind several VBA editor command-bar buttons, and the fields the
 * add-in keeps across calls. Each handler writes a "Begin" log line naming its own type and
 * method, then hands off to a shared routine: CopySpecial_Click, ImportFiles, ExportFiles or
 * AutoIndentClick. The import and export handlers first check IsInvalid() and return early when it
 * is true. Paired buttons, such as the two copy-special and the two import entries, run the same
 * routine, so they behave alike. The nested LogWriter appends timestamped entries to a text file
 * in the assembly's directory and swallows any failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Xml.Linq;
using PelneLia.Interop.VBAExtensibility;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using Microsoft.Vbe.Interop.Forms;

namespace ValneTec
{
    /// <summary>
    ///   The object for implementing an Add-in.
    /// </summary>
    public partial class Connect : Object, PelneLia.Interop.Extensibility.IDTExtensibility2
    {
        #region OfficeButtonEvents

        /// <summary>
        /// Signature matches the CommandBarButton Click event; neither Ctrl nor CancelDefault is
        /// read or set, so the host's default handling of the click is left alone.
        /// </summary>
        private void _buttonRCopySpecial1_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // A parameterless StackFrame describes the method that creates it, so both lookups
            // resolve to this handler; the log line therefore reads "Begin" plus the declaring
            // type, then "Method:" plus this handler's signature.
            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            CopySpecial_Click();
        }

        /// <summary>
        /// Runs the same CopySpecial_Click as _buttonRCopySpecial1_Click, so either button gives
        /// identical results.
        /// </summary>
        private void _buttonRCopySpecial2_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            CopySpecial_Click();
        }

        private void _buttonRImportFiles0_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // IsInvalid() is checked before logging, so a click it rejects writes no "Begin" entry
            // and never reaches ImportFiles.
            if (IsInvalid()) return;

            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            ImportFiles();
        }

        /// <summary>
        /// Same guard and action as _buttonRImportFiles0_Click; the two buttons differ only in
        /// which control raises the event.
        /// </summary>
        private void _buttonRImportFiles1_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (IsInvalid()) return;

            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            ImportFiles();
        }

        /// <summary>
        /// Guarded like the import handlers: when IsInvalid() is true, ExportFiles is not called
        /// and nothing is logged.
        /// </summary>
        private void _buttonRExportFiles0_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (IsInvalid()) return;

            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            ExportFiles();
        }

        /// <summary>
        /// Twin of _buttonRExportFiles0_Click, running the same guard and ExportFiles call.
        /// </summary>
        private void _buttonRExportFiles1_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (IsInvalid()) return;

            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            ExportFiles();
        }

        /// <summary>
        /// Clears the Immediate window by keystrokes, but only after confirming a window with that
        /// caption exists in the editor.
        /// </summary>
        private void _buttonRClearImmediate_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            Window win = null;

            // _VBE must already be set here, because the loop enumerates its Windows collection;
            // the first window whose caption equals "Immediate" exactly, with case significant,
            // ends the search.
            foreach (Window windowX in _VBE.Windows)
            {
                if (windowX.Caption == "Immediate")
                {
                    win = windowX;
                    break;
                }
            }

            // win is used only as an existence test; the keystrokes below go to whichever window
            // has focus, not to win itself.
            if (win != null)
            {
                // In SendKeys syntax ^g is Ctrl+G, which focuses the Immediate window, ^a is
                // Ctrl+A, which selects its contents, and {DEL} deletes the selection; Send queues
                // the keys to the active application and returns without waiting for them to be
                // processed.
                SendKeys.Send("^g ^a {DEL}");
            }
        }

        /// <summary>
        /// Logs entry like the other handlers, then delegates to AutoIndentClick with no guard.
        /// </summary>
        private void _buttonAutoIndent_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.LogFile.WriteLineEx("Begin " + new StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new StackFrame().GetMethod().ToString());
            AutoIndentClick();
        }
        #endregion


        #region class member definitions

        VBProject activeVBProject = null;

        VBComponent cmpSource = null;
        Utils.ResourceImage resourceImage = null;

        /// <summary>
        /// Starts as Other, so code that reads it before any control type has been recorded sees
        /// that value.
        /// </summary>
        Utils.UserFormControlEventManager.UserFormControlType selectedCtrlType = Utils.UserFormControlEventManager.UserFormControlType.Other;

        Dictionary<string, string> dicPrevCodes = null;

        Forms.FrmArrayBuilder dlgArrayBuilder = null;
        Forms.FrmCustomCode dlgCustomCode = null;
        Forms.FrmIE dlgIE = null;
        Forms.FrmFile dlgFile = null;
        Forms.FrmCopyPasteBuilder dlgCopyAndPaste = null;
        Forms.FrmClassBuilder dlgClassBuilder = null;
        Forms.FrmPropertyBuilder dlgPropertyBuilder = null;
        Forms.FrmFormatBuilder dlgFormatBuilder = null;
        Forms.FrmLoops dlgLoop = null;
        /// <summary>
        /// Flag kept beside dlgLoop to record whether that dialog has been loaded, separately from
        /// whether the reference is null.
        /// </summary>
        bool bDlgLoopLoaded = false;

        Forms.FrmMsgBoxBuilder dlgMsgboxBuilder = null;
        Forms.FrmProcedure dlgProcedure = null;
        Forms.FrmClipboardPreview dlgClipboardPreview = null;
        Forms.FrmGithub dlgGithub = null;
        /// <summary>
        /// Unlike the dialog fields, which start null, the notifier is created together with the
        /// Connect instance.
        /// </summary>
        private NotificationWindow.PopupNotifier notifier = new NotificationWindow.PopupNotifier();

        Forms.FrmUserFormBuilder dlgUserFormBuilder = null;
        Forms.FrmStringBuilder dlgStringBuilder = null;
        Forms.FrmFindAll dlgFindAll = null; Forms.FrmAPIViewer dlgAPIViewer = null;

        Dictionary<string, ContextMenuStrip> dicCodeLib = null;

        List<string> _lstWorkbookEvent = new List<string>();
        List<string> _lstWorksheetEvent = new List<string>();

        HashSet<string> hash = new HashSet<string>();

        private Utils.MenuOptions menuOptions = null;

        private VBComponent cmpSelectedOld = null;
        /// <summary>
        /// Static, so one value is shared by every Connect instance in the process rather than held
        /// per add-in object.
        /// </summary>
        public static bool s_bIsClosing = false;
        /// <summary>
        /// Bare file name with no directory, so any code that opens it must combine it with a
        /// folder or rely on the current directory.
        /// </summary>
        private string Help_FileName = "valnetec.chm";

        private List<string> lstClipboardHistory = new List<string>();

        private Window _wndMain = null;
        private Window _wndSuperProjectExplorer = null;
        private Window _wndSuperFindResults = null;
        private Window _wndCodeFragment = null;
        private Window _wndTabOrder = null;
        private Window _wndCodeGenerator = null;

        private UserCtrl.UserControlCodeExplorer _ucProjectExplorer = null;
        private UserCtrl.UserControlFindResults _ucFindResults = null;
        private UserCtrl.UserControlCodeFragment _ucCodeFragment = null;
        private UserCtrl.UserControlTabOrder _ucTabOrder = null;
        private UserCtrl.UserControlCodeGenerator _ucCodeGenerator = null;

        private bool bActivated = false;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can reach the hook
        /// list; it is null until a list is assigned.
        /// </summary>
        internal List<Utils.KeyboardHook> HookList = null;

        private uint oldMessage = 0;
        private uint oldWndProc = 0;

        Utils.ClipboardManager clipboardManager = null;

        private Dictionary<string, ContextMenuStrip> dicCustomCodeBuilder = null;

        /// <summary>
        /// IntPtr.Zero stands for "no window handle yet" until a real handle is stored.
        /// </summary>
        private IntPtr hwndVBA = IntPtr.Zero;

        private Dictionary<uint, string> dicMsg = new Dictionary<uint, string>();

        private bool bIsUpdatingUserFormEvent = false;

        private List<string> lstExcelNamedRanges = new List<string>();

        private List<ShapeProc> lstShapeProc = new List<ShapeProc>();

        private Forms.WaitWndFun waitForm = new Forms.WaitWndFun();

        private List<PaneSelection> lstCodePane = new List<PaneSelection>();
        /// <summary>
        /// Index into lstCodePane; while the list is empty, 0 does not name any element, so readers
        /// must check Count before indexing.
        /// </summary>
        private int curPsIndex = 0;

        XElement xmlDocNewCustom = null;

        private Utils.CustomCodeXmlManager customCodeXmlManager = null;

        #endregion

        /// <summary>
        /// The VBE object that _buttonRClearImmediate_Click searches; it is null until assigned.
        /// </summary>
        private VBE _VBE = null;



        #region VB Items
        /// <summary>
        /// Seven toolbars, numbered in their names from 1 to 7; each is null until it is built.
        /// </summary>
        private CommandBar _toolbar1_Utility = null;
        private CommandBar _toolbar2_CodeLibraryBasic = null;
        private CommandBar _toolbar3_CodeLibraryExperienced = null;
        private CommandBar _toolbar4_CodeBuilders = null;
        private CommandBar _toolbar5_NewCustom = null;
        private CommandBar _toolbar6_CustomCode = null;
        private CommandBar _toolbar7_ClipboardHistory = null;

        private CommandBarButton _buttonProcedure = null;
        private CommandBarButton _buttonLoops = null;
        private CommandBarButton _buttonFormat = null;
        private CommandBarButton _buttonTabIndexOrder = null;
        private CommandBarButton _buttonComment = null;
        private CommandBarButton _buttonLineNumbers = null;
        private CommandBarButton _buttonSortCode = null;
        private CommandBarButton _buttonAutoIndent = null;


        private CommandBarButton _buttonSuperProjectExplorerTB = null;
        private CommandBarButton _buttonSuperFindTB = null;
        private CommandBarButton _buttonAPIViewerTB = null;
        private CommandBarButton _buttonCodeFragmentTB = null;
        private CommandBarButton _buttonCodeGeneratorTB = null;

        private CommandBarButton _buttonRemoveExcessLineBreaks = null;
        private CommandBarButton _buttonRemoveExcessLineBreaksForAllCodeModules = null;

        private CommandBarButton _buttonImportFiles = null;
        private CommandBarButton _buttonExportFiles = null;

        private CommandBarButton _buttonSetting = null;
        private CommandBarButton _buttonHelp = null;
        private CommandBarButton _buttonAbout = null;
        private CommandBarButton _buttonDebug = null;

        private CommandBarButton _buttonBack = null;
        private CommandBarButton _buttonForward = null;
        private CommandBarButton _buttonToggleBookmark = null;
        private CommandBarButton _buttonNextBookmark = null;

        private CommandBarButton _buttonCloseAllWindows = null;
        private CommandBarButton _buttonCloseAllWindowsExceptActive = null;

        private CommandBarPopup _popupLanguage = null;
        private CommandBarButton _buttonEnglish = null;
        private CommandBarButton _buttonZhHanS = null;
        private CommandBarButton _buttonZhHanT = null;
        private CommandBarButton _buttonGerman = null;
        private CommandBarButton _buttonFrench = null;
        private CommandBarButton _buttonSpanish = null;

        private CommandBarButton _buttonRComment = null;
        private CommandBarButton _buttonRUnComment = null;
        private CommandBarButton _buttonRAutoIndent = null;
        private CommandBarButton _buttonRRemoveExcessLineBreaks = null;
        private CommandBarButton _buttonArray = null;
        private CommandBarButton _buttonRClearImmediate = null;

        private CommandBarPopup _popupREvent = null;
        private CommandBarButton _buttonRCopySpecial0 = null;
        private CommandBarButton _buttonRCopySpecial1 = null;
        private CommandBarButton _buttonRCopySpecial2 = null;
        private CommandBarButton _buttonRPasteSpecial0 = null;
        private CommandBarButton _buttonRPasteSpecial1 = null;
        private CommandBarButton _buttonRPasteSpecial2 = null;
        private CommandBarButton _buttonRImportFiles0 = null;
        private CommandBarButton _buttonRExportFiles0 = null;
        private CommandBarButton _buttonRImportFiles1 = null;
        private CommandBarButton _buttonRExportFiles1 = null;




        private CommandBarButton _buttonMenuApplication = null;
        private CommandBarButton _buttonMenuForsLoops = null;
        private CommandBarButton _buttonMenuFunctions = null;
        private CommandBarButton _buttonMenuEvents = null;
        private CommandBarButton _buttonMenuMsgBoxes = null;
        private CommandBarButton _buttonMenuIfs = null;
        private CommandBarButton _buttonMenuTxt = null;
        private CommandBarButton _buttonMenuDate_Time = null;
        private CommandBarButton _buttonMenuFiles = null;
        private CommandBarButton _buttonMenuArrays = null;
        private CommandBarButton _buttonMenuUtility = null;
        private CommandBarButton _buttonMenuAppUtility = null;
        private CommandBarButton _buttonMenuTables = null;
        private CommandBarButton _buttonMenuChecks = null;
        private CommandBarButton _buttonMenuDatabase = null;
        private CommandBarButton _buttonMenuForms = null;
        private CommandBarButton _buttonMenuImportExport = null;
        private CommandBarButton _buttonMenuRecordSets = null;
        private CommandBarButton _buttonMenuReports = null;
        private CommandBarButton _buttonMenuSQLQueries = null;
        private CommandBarButton _buttonMenuPPTfxs = null;
        private CommandBarButton _buttonMenuPresentations = null;
        private CommandBarButton _buttonMenuSlides = null;
        private CommandBarButton _buttonMenuBookmarks = null;
        private CommandBarButton _buttonMenuDocument = null;
        private CommandBarButton _buttonMenuFont = null;
        private CommandBarButton _buttonMenuInsert = null;
        private CommandBarButton _buttonMenuParagraph = null;
        private CommandBarButton _buttonMenuSelectGoTo = null;
        private CommandBarButton _buttonMenuExport = null;
        private CommandBarButton _buttonMenuEmailSend = null;
        private CommandBarButton _buttonMenuEmailHandling = null;
        private CommandBarButton _buttonMenuObjects = null;
        private CommandBarButton _buttonMenuSettings = null;
        private CommandBarButton _buttonMenuObjectsB = null;
        private CommandBarButton _buttonMenuSettingsB = null;

        private CommandBarButton _buttonPreviewClipboard = null;

        private CommandBarComboBox _cbxClipboardHistory = null;
        private CommandBarButton _buttonPasteFromClipboardHistory = null;
        private CommandBarButton _buttonClipboardHistoryClear = null;

        private CommandBarButton _buttonAddCustomFolder = null;
        private CommandBarButton _buttonEditCustom = null;

        private CommandBarButton _buttonFileWzd = null;
        private CommandBarButton _buttonCopyAndPaste = null;
        private CommandBarButton _buttonClassBuilder = null;
        private CommandBarButton _buttonPropertyBuilder = null;

        private CommandBarPopup _menuUI = null;
        private CommandBarButton _buttonMessageBox = null;
        private CommandBarButton _buttonInputBox = null;
        private CommandBarButton _buttonSelectBox = null;
        private CommandBarButton _buttonSelectFileBox = null;
        private CommandBarButton _buttonSelectFilesBox = null;
        private CommandBarButton _buttonSelectFolderBox = null;
        private CommandBarButton _buttonSaveAsDialogBox = null;
        private CommandBarButton _buttonUserFormBuilder = null;

        private CommandBarButton _buttonStringBuilder = null;
        private CommandBarButton _buttonIE = null;

        private CommandBarButton _buttonGithub = null;
        private CommandBarPopup _popupCustomCode = null;
        private CommandBarButton _buttonExample = null;
        private List<CommandBarControl> _listControls = null;

        private List<CommandBarPopup> _lstSubMenuCustom = null;
        private List<CommandBarControl> _listControlsCustom = null;
        private List<CommandBarButton> _listNewCustomTopMenuButton = null;

        private List<CommandBarControl> _listAddCode = null;
        private List<CommandBarControl> _listDeleteCode = null;
        private List<CommandBarControl> _listAddFolder = null;

        private List<int> _listIndexOfAdditionalCtrl = null;
        /// <summary>
        /// Three fixed captions kept separately from _listIndexOfAdditionalCtrl, a list of integers
        /// that is null until created.
        /// </summary>
        private string[] arrAdditionalMenuCaption = { "Automation", "Misc", "Formulas and Functions" };


        /// <summary>
        /// Both directory names stay null until set, so path building that uses them has to run
        /// after they are assigned.
        /// </summary>
        private string ExecutingAssemblyDirectoryName = null;
        private string CodeFolderDirectoryName = null;
        #endregion

        /// <summary>
        /// Public culture strings, null until set.
        /// </summary>
        public string CultureName = null;
        public string CultureName2 = null;

        /// <summary>
        /// Static helper with no instance state apart from the cached directory, so any code in the
        /// add-in can call it directly.
        /// </summary>
        public static class LogWriter
        {
            private static string m_exePath = string.Empty;

            /// <summary>
            /// Recomputes the directory from the executing assembly's location on every call, then
            /// appends one entry; File.AppendText creates the file if it does not exist, and the
            /// using block disposes the writer, which flushes the entry.
            /// </summary>
            public static void LogWrite(string logMessage)
            {
                m_exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                try
                {
                    // The path is built by plain concatenation, so an assembly directory D yields
                    // D\logEachEvent.txt; any failure to open or write the file falls into the
                    // empty catch below, and logging never raises an error to the caller.
                    using (System.IO.StreamWriter w = System.IO.File.AppendText(m_exePath + "\\logEachEvent.txt"))
                    {
                        Log(logMessage, w);
                    }
                }
                catch
                {
                    //Silently ignore exceptions in the logging system.
                }
            }

            /// <summary>
            /// Writes a single entry: a line break, "Log Entry : " followed by the current long
            /// time and long date on the same line, then "  :", then "  :" plus the message, then a
            /// dashed separator. The time and date formats follow the current culture.
            /// </summary>
            public static void Log(string logMessage, TextWriter txtWriter)
            {
                // If the writer fails partway, the catch swallows the exception, so the file can
                // be left holding an incomplete entry.
                try
                {
                    txtWriter.Write("\r\nLog Entry : ");
                    txtWriter.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                        DateTime.Now.ToLongDateString());
                    txtWriter.WriteLine("  :");
                    txtWriter.WriteLine("  :{0}", logMessage);
                    txtWriter.WriteLine("-------------------------------");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        ///		Implements the constructor for the Add-in object.
        /// </summary>
        public Connect()
        {
        }
        #region IDTExtensibility2 Members

        /// <summary>
        /// Defaults are English and Other until other code replaces them.
        /// </summary>
        public Enum_Language Language = Enum_Language.English;
        public ApplicationType MainAppType = ApplicationType.Other;

        private object _application;
        /// <summary>
        /// Static with a default of "Excel", so every instance sees the same name until something
        /// overwrites it.
        /// </summary>
        public static string MainAppName = "Excel";

        /// <summary>
        /// A Windows Forms timer, which raises Tick on the UI thread that owns it; it is unassigned
        /// until created.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        Utils.CustomCodeXML customCodeXml = null;
        #endregion
    }
}
