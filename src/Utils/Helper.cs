/*
 * Holds the link targets the program opens (the product site, download and learning pages,
 * per-tool help pages and one video) and a method that launches them.
 */
using System.Windows.Forms;
using System.Windows;
using System.Security.Principal;
using System.Diagnostics;

namespace ValneTec.Utils
{
    public class Helper
    {
        public static string Link_Website = "https://www.macrotools.example";
        public static string Link_Download = "https://www.macrotools.example/#download";
        public static string Link_Help = "https://help.macrotools.example/#doc/qrcode-generator.html";
        public static string Link_LearnFeature = "https://learn.macrotools.example/how-to-tips.php";
        public static string Link_LearnFunction = "https://learn.macrotools.example/how-to-function.php";
        public static string Link_LearnFormula = "https://learn.macrotools.example/how-to-formula.php";
        public static string Link_LearnVBA = "https://learn.macrotools.example";

        /// <summary>
        /// The tool-specific help pages share one help site and differ only by the page named in
        /// the fragment.
        /// </summary>
        public static string Link_Help_API_Viewer = "https://help.macrotools.example/#doc/api-viewer.html";
        public static string Link_Help_ArrayBuilder = "https://help.macrotools.example/#doc/array-builder.html";
        public static string Link_Help_Debug = "https://help.macrotools.example/#doc/excel-model-debug.html";
        public static string Link_Help_FileProcessWizard = "https://help.macrotools.example/#doc/file-processing-wizard.html";
        public static string Link_Help_FormatBuilder = "https://help.macrotools.example/#doc/format-builder.html";
        public static string Link_Help_LoopBuilder = "https://help.macrotools.example/#doc/loop-builder.html";
        public static string Link_Help_MsgBuilder = "https://help.macrotools.example/#doc/messagebox-builder.html";
        public static string Link_Help_ProcBuilder = "https://help.macrotools.example/#doc/procedure-builder.html";
        public static string Link_Help_MiscUtility = "https://help.macrotools.example/#doc/misc-utilities.html";

        /// <summary>
        /// Unlike the other help links, this one points to a video site rather than the product's
        /// help pages.
        /// </summary>
        public static string Link_Help_TabIndexOrder = "https://www.youtube.com/watch?v=V1AXGczr46U";

        /// <summary>
        /// Passes the string directly to Process.Start(string) with no check that it is a web
        /// address, so any target that call accepts is launched, and launch failures surface as
        /// exceptions from that call.
        /// </summary>
        public static void GotoURL(string url)
        {
            Process.Start(url);
        }
    }
}
