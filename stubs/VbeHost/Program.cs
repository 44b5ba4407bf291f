// Stand-in for the Office host program (Excel with its VBA editor). It does the host's part and no
// more: it makes the editor (one project with a standard module) and an Excel application with one
// workbook, registers that application as the running Excel, loads ValneTec.Connect the way the
// editor loads an add-in after startup, shows the editor window and unloads the add-in on close.
// The add-in's outside addresses are pointed at this machine, where stubs/Servers may answer:
//
//   mono VbeHost.exe [--port 8765]
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.VBAExtensibility;
using HostInterop;
using ValneTec.Utils;
using Application = System.Windows.Forms.Application;

namespace VbeHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The licence service, the version service and the GitHub API: the server stand-in's port.
            string port = args.Length > 1 && args[0] == "--port" ? args[1] : "8765";
            RegEdit.SetValue(RegEdit.LicenseServiceURL, "http://127.0.0.1:" + port + "/php/license.php");
            RegEdit.SetValue(RegEdit.VersionServiceURL, "http://127.0.0.1:" + port + "/php/version.php");
            RegEdit.SetValue(RegEdit.GithubAPIURL, "http://127.0.0.1:" + port);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The editor: one project holding one standard module, shown in its code pane.
            VBEClass vbe = new VBEClass("Book1");

            // Excel itself: the add-in finds it as the running "Excel.Application".
            ApplicationClass excel = new ApplicationClass(vbe);
            excel.Workbooks.Add("Book1", vbe.ActiveVBProject, "Sheet1");
            RunningObjectTable.Register("Excel.Application", excel);

            EditorWindow window = new EditorWindow(vbe);
            Application.Run(window);
        }
    }
}
