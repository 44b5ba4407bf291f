/*
 * Implements the add-in's lifecycle callbacks for the VBA editor and works out which Office
 * program hosts the editor. OnConnection stores the VBE, identifies the host from the process that
 * owns the VBE main window, and fetches the running application object. Initialisation then runs
 * from OnConnection or OnStartupComplete, depending on the connect mode. HookStart installs two
 * hooks on the VBE's UI thread that resize the docked tool windows and trigger explorer and
 * user-form refreshes; UnHook removes them. OnDisconnection calls ShutdownAddIn, and the
 * context-menu helpers detach click handlers and empty the menu strips kept in dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;
using ValneTec.UserCtrl;
using Microsoft.VisualBasic;
using System.Threading.Tasks;

using System.IO;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Linq;


using Microsoft.Win32;
using System.Diagnostics;




namespace ValneTec
{
    [System.Runtime.InteropServices.Guid("20638EF1-9FCB-4BCF-9FDE-200255394785")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ComVisible(true)]
    [ProgId("ValneTec.Connect")]
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// Captions of the seven toolbars, kept as fixed strings.
        /// </summary>
        private const string MY_TOOLBAR1_CAPTION_Utility = "ValneTec - Utilities Toolbar";
        private const string MY_TOOLBAR2_CAPTION_Basic = "ValneTec - Code Library - Basic";
        private const string MY_TOOLBAR3_CAPTION_Experienced = "ValneTec - Code Library - Experienced";
        private const string MY_TOOLBAR4_CAPTION_CodeBuilder = "ValneTec - Code Builders";
        private const string MY_TOOLBAR5_CAPTION_NewCustom = "ValneTec - New Custom Builder";
        private const string MY_TOOLBAR6_CAPTION_Custom = "ValneTec - Custom Code Library";
        private const string MY_TOOLBAR7_CAPTION_Clipboard = "ValneTec - Clipboard History";
        private const int buttonMenuFaceId = 1027;
        /// <summary>
        /// Column indices 0 to 5 for a six-column layout; colCount must stay one more than the
        /// highest index.
        /// </summary>
        private const int colCount = 6;
        private const int colName = 0;
        private const int colKind = 1;
        private const int colAccess = 2;
        private const int colDeclaration = 3;
        private const int colCode = 4;
        private const int colStartLine = 5;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Hook handles returned by SetWindowsHookEx in HookStart; every hook call passes them on
        /// to CallNextHookEx, and UnHook releases them.
        /// </summary>
        private static System.IntPtr hHookMessage;
        private static System.IntPtr hHookWndProc;
        /// <summary>
        /// The hook delegates are held in fields so the garbage collector cannot collect them while
        /// native code still calls through their function pointers.
        /// </summary>
        private API.HookProc hookMessage;
        private API.HookProc hookWndProc;
        /// <summary>
        /// OnBeginShutdown stops this timer if it has been created.
        /// </summary>
        private System.Windows.Forms.Timer timerwc;
               
        
        #region Folder locations
        /// <summary>
        /// Folder paths for the code-library categories, one string per category.
        /// </summary>
        private string GenericFolder;
        private string ApplicationFolder;
        private string ArraysFolder;
        private string Date_TimeFolder;
        private string FilesFolder;
        private string MsgBoxesFolder;
        private string UtilityFolder;
        private string UtilityAppFolder;
        private string TxtFolder;
        private string FunctionFolder1;
        private string FunctionFolder2;
        private string ForsLoopsFolder1;
        private string ForsLoopsFolder2;
        private string IfsFolder;
        private string EventFolder;
        private string TablesFolder;
        private string ObjectsFolder;
        private string SettingsFolder;
        private string ObjectsFolderB;
        private string SettingsFolderB;
        private string ChecksFolder;
        private string DatabaseFolder;
        private string FormsFolder;
        private string ImportExportFolder;
        private string RecordSetsFolder;
        private string ReportsFolder;
        private string SQLQueriesFolder;
        private string PPTfxsFolder;
        private string PresentationsFolder;
        private string SlidesFolder;
        private string BookmarksFolder;
        private string DocumentFolder;
        private string FontFolder;
        private string InsertFolder;
        private string ParagraphFolder;
        private string SelectGoToFolder;
        private string ExportFolder;
        private string EmailSendFolder;
        private string EmailHandlingFolder;
        #endregion        
        #region Objects
        /// <summary>
        /// The add-in instance passed to OnConnection as AddInInst.
        /// </summary>
        private AddIn _AddIn;
        public const string CodeDirectoryName = "CodeList";
        /// <summary>
        /// The settings object; SettingInit loads or creates it.
        /// </summary>
        private Setting setting;


        
        #endregion

        //This method gets called when the addin is instantiated
        //The application that the addin will be plugging into gets passed
        //As the first parameter, which we can later cast back into
        //an application object and work with
        public void OnConnection(object Application, PelneLia.Interop.Extensibility.ext_ConnectMode ConnectMode, object AddInInst, ref System.Array custom)
        {
            // Tracing is set up here because OnConnection is the first callback the host makes, so
            // it runs before any other WriteLineEx call in this class.
            LogFile.TraceInit();
            // A StackFrame created with no arguments describes the current method, so the log line
            // records this class and the OnConnection signature.
            LogFile.WriteLineEx( "Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString() );
            
            //get the vba application object
            _VBE = (VBE)Application;


            string  vbpFileName="";


            // Each level is checked for null, and reading FileName is guarded; any exception
            // leaves vbpFileName empty.
            if ( _VBE!= null )
            {
                if (_VBE.ActiveVBProject != null)
                {
                    try
                    {
                        if (_VBE.ActiveVBProject.FileName != null)
                            vbpFileName = _VBE.ActiveVBProject.FileName;
                    }
                    catch
                    {
                        vbpFileName = "";
                    }
                }
            }
            
            
            // DetectMainApplication reads _VBE.MainWindow, so _VBE must be assigned first. It also
            // sets MainAppType, which both GetMainApplication and MainAppName depend on.
            DetectMainApplication();


            //get the current instance of this add-in
            _AddIn = (PelneLia.Interop.VBAExtensibility.AddIn)AddInInst;
            //get the application hosting this add-in
            _application = GetMainApplication();

            
            // MainAppName holds the enum name, for example "Word" when the host is WINWORD.
            MainAppName = MainAppType.ToString();


            RegEdit.VBAVersion = "temp_1.0";

            if (RegEdit.VBAVersion == "temp_1.0")
            {
            }

            // Writes the editor's own version and the registry-side version to the log, side by
            // side.
            LogFile.WriteLineEx("_VBE.Version: " + _VBE.Version + System.Environment.NewLine + "RegEdit.VBAVersion: " + RegEdit.VBAVersion);

            // Only AfterStartup initialises here. When the add-in loads at host startup, the host
            // later calls OnStartupComplete, which runs InitializeAddIn instead, so either path
            // initialises once. External and CommandLine loads do nothing here.
            switch (ConnectMode)
            {
                case ext_ConnectMode.ext_cm_AfterStartup:
                    //The add-in was loaded after the application started.
                    InitializeAddIn();
                    break;

                case ext_ConnectMode.ext_cm_Startup:
                    //The add-in was loaded as the application started.
                    break;

                case ext_ConnectMode.ext_cm_External:
                    //The add-in was loaded by a third-party application.
                    break;

                case ext_ConnectMode.ext_cm_CommandLine:
                    //The add-in was loaded from a command line
                    break;
            }

        }

        public void OnDisconnection(PelneLia.Interop.Extensibility.ext_DisconnectMode RemoveMode, ref System.Array custom)
        {
            LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            
            // ShutdownAddIn runs only when the host closes or the user unloads the add-in; every
            // other mode skips straight to the collection step.
            switch (RemoveMode)
            {
                case ext_DisconnectMode.ext_dm_HostShutdown:
                case ext_DisconnectMode.ext_dm_UserClosed:
                    ShutdownAddIn();
                    break;
                default:
                    break;
            }
            // Forces collection after shutdown so that released interop wrappers are finalised
            // before the host unloads the add-in.
            GC_Collect();
            
        }

        public void OnStartupComplete(ref System.Array custom)
        {
            LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
            InitializeAddIn();
        }

        public void OnAddInsUpdate(ref System.Array custom)
        {
            LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
        }

        public void OnBeginShutdown(ref System.Array custom)
        {
            // Setting the shared cancel flag and stopping the timer before shutdown prevents
            // further queued UI work from starting while the host tears down. The null check
            // covers the case where the timer was never created.
            UIThreadExecutor.s_bCancelExecuting = true;
            if (timerwc != null)
                timerwc.Stop();
            LogFile.WriteLineEx("Begin " + new System.Diagnostics.StackFrame().GetMethod().DeclaringType.ToString() + "   Method: " + new System.Diagnostics.StackFrame().GetMethod().ToString());
        }

        private void RefreshSize(System.Windows.Forms.UserControl userControl)
        {
            // Sizes the control to fill the client area of its parent window. GetClientRect
            // reports Left and Top as 0, so a parent rectangle of 0,0,300,200 gives a 300 by 200
            // control.
            IntPtr hWnd = API.GetParent(userControl.Handle);
            API.RECT clientRect;

            API.GetClientRect(hWnd, out   clientRect);

            userControl.Width = clientRect.Right - clientRect.Left;
            userControl.Height = clientRect.Bottom - clientRect.Top;
        }

        private void RefreshSize(Window toolWindow, System.Windows.Forms.UserControl userControl)
        {
            try
            {
                // Null or hidden tool windows are skipped. Errors are swallowed because this runs
                // inside the message hook on every removed message, and an exception must not
                // escape into the host's message loop.
                if (toolWindow == null) return;
                if (!toolWindow.Visible) return;
                RefreshSize(userControl);



            }
            catch
            {
            }
        }

        private void UpdateCodeExplorerByTime()
        {
           

            // Waits three seconds, then runs UpdateCodeExplorer on the synchronization context
            // captured at call time, which is the UI thread. FromCurrentSynchronizationContext
            // throws if the calling thread has no synchronization context.
            Task.Delay(TimeSpan.FromSeconds(3))
                .ContinueWith(_ =>{UpdateCodeExplorer();} ,
                             TaskScheduler.FromCurrentSynchronizationContext());
        }

        private int GetMessageHook(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // A wParam of PM_REMOVE means the message is leaving the queue. Each such message
            // resizes all five tool windows to match their current frames.
            if ((int)wParam == API.PM_REMOVE)
            {
                RefreshSize(_wndSuperProjectExplorer, _ucProjectExplorer);
                RefreshSize(_wndCodeFragment, _ucCodeFragment);
                RefreshSize(_wndSuperFindResults, _ucFindResults);
                RefreshSize(_wndCodeGenerator, _ucCodeGenerator);
                RefreshSize(_wndTabOrder, _ucTabOrder);
            }

            // lParam points to the MSG being retrieved; it is copied into a managed structure to
            // read its message id.
            API.MSG_STRUCT msg = (API.MSG_STRUCT)Marshal.PtrToStructure(lParam, typeof(API.MSG_STRUCT));

            // Edge detection: the refresh fires once, at the first message after a run of either
            // list-view message. The sequence GET, GET, other triggers a single update on "other".
            // If the immediate update returns false, it is retried after three seconds.
            if ((oldMessage == API.LVM_GETBKIMAGEA) || (oldMessage == API.LVM_SETBKIMAGEA))
            {
                if (msg.message  != oldMessage )
                {
                    if (UpdateCodeExplorer() == false)
                        UpdateCodeExplorerByTime();
                }
            }
            // The id is recorded for every call, so the next call compares against the message
            // seen just before it.
            oldMessage = msg.message;
                      
            // The call is always passed on to the next hook so other hooks on the thread keep
            // working.
            return API.CallNextHookEx(hHookMessage, nCode, wParam, lParam);
        }

        private int CallWndProcHook(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // For WH_CALLWNDPROC, lParam points to a CWPSTRUCT describing the message about to be
            // sent to a window procedure.
            API.CWPSTRUCT cwp = (API.CWPSTRUCT)Marshal.PtrToStructure(lParam, typeof(API.CWPSTRUCT));
            
            // As in GetMessageHook, UpdateUserFormEvent runs once, when a run of WM_ERASEBKGND
            // messages is followed by a different message.
            if (oldWndProc == API.WM_ERASEBKGND)
            {
                if (cwp.message !=  oldWndProc)
                {
                    UpdateUserFormEvent();
                }
            }
            oldWndProc = cwp.message;
            
            return API.CallNextHookEx(hHookWndProc, nCode, wParam, lParam);
        }

        public void HookStart()
        {
            // The msg_list resource is read as lines of "number,text". A line such as "42,name"
            // sets dicMsg[42] to "name". Lines without exactly two comma-separated parts, or whose
            // first part isn't an unsigned integer, are skipped. A repeated number keeps the last
            // text.
            string ss = ValneTec.Properties.Resources.msg_list;
            
            string [] sc= ss.Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string s in sc)
            {
                string[] sLine = s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (sLine.Length == 2)
                {
                    uint key;
                    if (uint.TryParse(sLine[0], out key))
                    {
                        dicMsg[key] = sLine[1];
                    }
                }

            }


            // The delegates are stored in fields before being handed to SetWindowsHookEx, so they
            // stay alive for as long as the hooks exist.
            hookMessage = new API.HookProc(this.GetMessageHook);
            hookWndProc = new API.HookProc(this.CallWndProcHook);

            VBE vb = GetVBE();
            hwndVBA =(System.IntPtr) vb.MainWindow.HWnd;
            uint pid, tid;
            // The hooks are installed with a null module handle and the thread id of the VBE main
            // window. That makes them thread-local, so they see only messages on the editor's UI
            // thread.
            tid = API.GetWindowThreadProcessId(hwndVBA, out pid);

            hHookMessage = API.SetWindowsHookEx(API.WH_GETMESSAGE, hookMessage, (IntPtr)0, tid);
            hHookWndProc = API.SetWindowsHookEx(API.WH_CALLWNDPROC, hookWndProc, (IntPtr)0, tid);
        }

        public void UnHook()
        {
            // Removes both hooks installed by HookStart, using the stored static handles; it
            // should be paired with a prior HookStart.
            API.UnhookWindowsHookEx(hHookMessage);
            API.UnhookWindowsHookEx(hHookWndProc);
        }

        private void GC_Collect()
        {
            // Two collect-and-finalise rounds: objects freed by finalisers in the first round,
            // such as COM wrappers, become collectable in the second.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public object OfficeApp
        {
            get
            {
                return _application;
            }
        }

        public IntPtr OfficeActiveHwnd
        {
            get
            {
                IntPtr hwnd = IntPtr.Zero;
                // Uses late binding because the host type varies. Each failing member access
                // throws and moves to the next attempt: the VBE active window, then
                // ActiveWindow.Hwnd, then ActiveWindow.WindowHandle32. If all three fail, the last
                // exception reaches the caller.
                dynamic oApp = OfficeApp;

                try
                {
                    hwnd = (System.IntPtr)oApp.VBE.ActiveWindow.HWnd;
                }
                catch
                {
                    try
                    {
                        hwnd = (System.IntPtr)oApp.ActiveWindow.Hwnd;
                    }
                    catch
                    {
                        hwnd = (System.IntPtr)oApp.ActiveWindow.WindowHandle32;
                    }
                }

                return hwnd;
            }
        }

        private Microsoft.Office.Interop.Excel.Application ExcelApplication
        {
            get
            {

                // These typed accessors cast _application directly and throw InvalidCastException
                // unless the host matches, so use each one only when MainAppType names that
                // program.
                return (Microsoft.Office.Interop.Excel.Application)_application;
            }
        }

        private Microsoft.Office.Interop.Word.Application WordApplication
        {
            get
            {
                return (Microsoft.Office.Interop.Word.Application)_application;
            }
        }

        private Microsoft.Office.Interop.PowerPoint.Application PowerPointApplication
        {
            get
            {
                return (Microsoft.Office.Interop.PowerPoint.Application)_application;
            }
        }

        private Microsoft.Office.Interop.Access.Application AccessApplication
        {
            get
            {
                return (Microsoft.Office.Interop.Access.Application)_application;
            }
        }

        private Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            get
            {
                return (Microsoft.Office.Interop.Outlook.Application)_application;
            }
        }

        #region Application name


        private object GetMainApplication()
        {
            
            object oApp = null;

            // GetActiveObject returns the running instance registered under the ProgID and throws
            // if none is running. An Other host yields null.
            switch (MainAppType)
            {
                case ApplicationType.Excel:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                    break;

                case ApplicationType.Word:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
                    break;

                case ApplicationType.PowerPoint:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("PowerPoint.Application");
                    break;

                case ApplicationType.Access:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Access.Application");
                    break;

                case ApplicationType.Outlook:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Outlook.Application");
                    break;

                case ApplicationType.Visio:
                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Visio.Application");
                    break;

                case ApplicationType.Other:
                    oApp = null;
                    break;
            }

            return oApp;

        }

        private object App
        {
            get
            {
                // Lazily fills _application by probing Excel, then Word, PowerPoint, Access and
                // Outlook. The first running one is cached even if it isn't the editor's host. If
                // none is running, the Outlook lookup's exception propagates and nothing is
                // cached.
                if (_application == null)
                {
                    object oApp = null;
                    try
                    {
                        oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                    }
                    catch
                    {
                        try
                        {
                            oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
                        }
                        catch
                        {
                            try
                            {
                                oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("PowerPoint.Application");
                            }
                            catch
                            {
                                try
                                {
                                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Access.Application");
                                }
                                catch
                                {
                                    oApp = System.Runtime.InteropServices.Marshal.GetActiveObject("Outlook.Application");
                                }

                            }
                        }
                    }

                    _application = oApp;

                }

                return _application;

            }
        }
        #endregion

        #region Setting
        private Setting SettingInit()
        {
            // Starts from default settings. A missing settings file is created from these
            // defaults; an existing file replaces them unless deserialising returns null.
            Setting item = new Setting();

            try
            { 
                if (!File.Exists(Setting.Path))
                {
                    XmlServices.Serialize(Setting.Path, item);

                }
                else
                {
                    Setting deserializeItem = XmlServices.DeSerialize<Setting>(Setting.Path);
                    if (deserializeItem != null)
                        item = deserializeItem;
                }

                // An empty or non-writable custom-code folder is replaced with a writable one. The
                // setting is saved again, and its "Custom Code" subfolder is checked before the
                // folder is written to the registry.
                if (string.IsNullOrEmpty(item.CustomCodeFolder)
                    || !StringUtils.IsDirectoryWritable(item.CustomCodeFolder, false))
                {
                    string customCodeFolder = StringUtils.GetCustomCodeWritableFolder();
                    item.CustomCodeFolder = customCodeFolder;
                    string path = Path.Combine(customCodeFolder, "Custom Code");
                    XmlServices.Serialize<Setting>(Setting.Path, item);
                    CustomCodeServices.CheckFolder(path);
                }

                RegEdit.SetCustomCodeFolder(item.CustomCodeFolder);
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the settings built up to that point are still
                // returned, so callers always get a non-null Setting.
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
            }

            GC_Collect();
            return item;
        }
        #endregion


        private string GetProcessNameById(uint processId)
        {

            // Scans every running process for the id. ProcessName carries no ".exe", so the result
            // is, for example, "winword". An unknown id returns an empty string.
            Process[] ProcessArray = Process.GetProcesses();
            foreach (Process pro in ProcessArray)
            {
                if (pro.Id == processId)
                {
                    return pro.ProcessName.Trim().ToLower();
                }
            }
            return "";
        }

        private void DetectMainApplication()
        {
            uint id;
            // Finds the process that owns the VBE main window. Its lowercase name decides the
            // host: "msaccess" gives Access, and an empty name (process not found) falls back to
            // Excel. Unlisted names leave MainAppType as it was.
            API.GetWindowThreadProcessId((System.IntPtr)_VBE.MainWindow.HWnd, out id);


            string processNameLower = GetProcessNameById(id);

            switch (processNameLower)
            {
                case "excel":
                case "":
                    MainAppType = ApplicationType.Excel;
                    break;
                
                case "winword":
                    MainAppType = ApplicationType.Word;
                    break;
                
                case "powerpnt":
                    MainAppType = ApplicationType.PowerPoint;
                    break;

                case "msaccess":
                    MainAppType = ApplicationType.Access;
                    break;
                
                case "outlook":
                    MainAppType = ApplicationType.Outlook;
                    break;
                
                case "visio":
                    MainAppType = ApplicationType.Visio;
                    break;
            }
            


        }

        private void CheckMainApplication(string vbpFileName, string strMainWindowCaption)
        {
            string extName;

            // With a project file, the two letters after the dot of its extension decide the host:
            // "Book1.xlsm" gives ".xlsm", then "xl", then Excel. Extensions shorter than three
            // characters, including the dot, match no case and leave MainAppType unchanged.
            if (vbpFileName != "")
            {
                extName = System.IO.Path.GetExtension(vbpFileName.ToLower());
                
                switch (extName.Length >= 3 ? extName.Substring(1, 2) : "")
                {
                    case "xl":
                        MainAppType = ApplicationType.Excel;
                        break;

                    case "do":
                        MainAppType = ApplicationType.Word;
                        break;

                    case "pp":
                        MainAppType = ApplicationType.PowerPoint;
                        break;

                    case "ac":
                        MainAppType = ApplicationType.Access;
                        break;

                    case "of":
                    case "ot":   
                    case "ms":
                        MainAppType = ApplicationType.Outlook;
                        break;
                }
            }
            else
            {
                // Lowercasing and trimming lets the caption be compared against the lowercase
                // literals below.
                strMainWindowCaption = strMainWindowCaption.ToLower().Trim();

                extName = System.IO.Path.GetExtension(strMainWindowCaption);

                // The caption is first tried as a file name. For "microsoft visual basic for
                // applications - book1.xlsm", the extension ".xlsm" selects Excel before the
                // default branch is reached.
                switch (extName.Length >= 3 ? extName.Substring(1, 2) : "")
                {
                    case "xl":
                        MainAppType = ApplicationType.Excel;
                        break;

                    case "do":
                        MainAppType = ApplicationType.Word;
                        break;

                    case "pp":
                        MainAppType = ApplicationType.PowerPoint;
                        break;

                    case "ac":
                        MainAppType = ApplicationType.Access;
                        break;

                    case "of":
                    case "ms":
                        MainAppType = ApplicationType.Outlook;
                        break;
                    default:
                        // IndexOf returning 0 means the caption starts with that phrase.
                        // "microsoft visual basic for applications - book1" has no extension, so
                        // it falls through to the book prefix and Excel. A caption matching
                        // nothing sets Other.
                        if (strMainWindowCaption.IndexOf("microsoft visual basic for applications - document") == 0)
                        {
                            MainAppType = ApplicationType.Word;
                        }
                        else if (strMainWindowCaption.IndexOf("microsoft visual basic for applications - presentation") == 0)
                        {
                            MainAppType = ApplicationType.PowerPoint;
                        }
                        else if (strMainWindowCaption.IndexOf("microsoft visual basic for applications - database") == 0)
                        {
                            MainAppType = ApplicationType.Access;
                        }
                        else if (strMainWindowCaption.IndexOf("microsoft visual basic for applications - project") == 0)
                        {
                            MainAppType = ApplicationType.Outlook;
                        }
                        else if ((strMainWindowCaption == "microsoft visual basic for applications") ||
                                 (strMainWindowCaption.IndexOf("microsoft visual basic for applications - book") == 0))
                        {
                            MainAppType = ApplicationType.Excel;
                        }
                        else if (strMainWindowCaption.IndexOf("[adlookup (code)]") != -1)
                        {
                            MainAppType = ApplicationType.Access;
                        }
                        else
                        {
                            MainAppType = ApplicationType.Other;
                        }
                        break;
                }

            }

        }
        private void DeleteContextMenuStrip()
        {
            // Each strip has its click handler detached from its items before being emptied. The
            // dictionary is then cleared and set to null, so a second call finds nothing to do.
            if (dicCodeLib != null)
            {
                foreach (string key in dicCodeLib.Keys)
                {
                    ContextMenuStrip cms = dicCodeLib[key];
                    // A new EventHandler for the same method and instance compares equal to the
                    // subscribed delegate, so the -= inside the recursion detaches the original
                    // subscription.
                    DeleteContextMenuStrip(ref cms, new System.EventHandler(CodeLibraryMenuItem_Click));
                }
                dicCodeLib.Clear();
                dicCodeLib = null;
            }

            if (dicCustomCodeBuilder != null)
            {
                foreach (string key in dicCustomCodeBuilder.Keys)
                {
                    ContextMenuStrip cms = dicCustomCodeBuilder[key];
                    DeleteContextMenuStrip(ref cms, new System.EventHandler(CustomCodeBuilderMenuItem_Click));
                }
                dicCustomCodeBuilder.Clear();
                dicCustomCodeBuilder = null;
            }
        }

        private void DeleteContextMenuStrip(ref ContextMenuStrip contextMenuStrip, System.EventHandler eventHandler)
        {
            RemoveContextMenuStrip(ref contextMenuStrip, eventHandler);
            // Only the reference passed in is set to null; for the dictionary loop this is a local
            // copy, and the entries are released when the dictionary is cleared.
            contextMenuStrip = null;
        }

        private void RemoveContextMenuStrip(ref ContextMenuStrip contextMenuStrip, System.EventHandler eventHandler)
        {
            if (contextMenuStrip != null)
                RecurceDeleteContextMenuStrip(contextMenuStrip, eventHandler);
        }
        private void RecurceDeleteContextMenuStrip(System.ComponentModel.Component component, System.EventHandler eventHandler)
        {
            ContextMenuStrip cms;
            ToolStripMenuItem tsmi;
            // For a strip, each top-level item is recursed into and the item list is cleared
            // afterwards.
            if ((cms = component as ContextMenuStrip) != null)
            {
                foreach (ToolStripMenuItem v in cms.Items)
                {
                    RecurceDeleteContextMenuStrip(v, eventHandler);
                }
                cms.Items.Clear();

            }
            else if ((tsmi = component as ToolStripMenuItem) != null)
            {
                // For a menu item, sub-items with their own children are recursed into, and only
                // leaf menu items have the handler removed. Items that aren't menu items are
                // skipped, and the drop-down list is cleared once all children are processed.
                foreach (ToolStripItem tsi in tsmi.DropDownItems.OfType<ToolStripItem>().ToList())
                {
                    ToolStripMenuItem item;
                    if ((item = tsi as ToolStripMenuItem) != null)
                    {
                        if (item.DropDownItems.Count > 0)
                        {
                            RecurceDeleteContextMenuStrip(item, eventHandler);
                        }
                        else
                        {
                            item.Click -= eventHandler;
                        }
                    }
                }
                tsmi.DropDownItems.Clear();
                component = null;
            }
        }
    }
}
