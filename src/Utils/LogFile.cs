/*
 * Provides two kinds of logging. The static methods write through the global Trace listeners:
 * TraceInit must run first to attach a daily file under the local application data folder, and
 * each WriteLineEx call then adds a timestamped line. Each instance instead owns one StreamWriter
 * for a workbook run: Start opens the file, WriteLine and Write append indented text, and Close
 * writes a closing line and releases the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace ValneTec.Utils
{
    public class LogFile
    {
        StreamWriter sw;

        public bool bIsExistError = false;
        public LogFile() 
        {
        }

        
        public static void TraceInit()
        {
            string ValneTecFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ValneTec\\LOG");
            if (!Directory.Exists(ValneTecFolder)) Directory.CreateDirectory(ValneTecFolder);
            string filePath = Path.Combine(ValneTecFolder, string.Format("{0}.log", DateTime.Today.ToString("yyyy-MM-dd")));
            var index = 1;
            // If today's file exists and is locked, the loop tries today_1.log, today_2.log and so
            // on until a name is free or unlocked.
            while (File.Exists(filePath) && XmlServices.IsFileLocked(filePath))
            {
                filePath = Path.Combine(ValneTecFolder, string.Format("{0}_{1}.log", DateTime.Today.ToString("yyyy-MM-dd"),index));
                index++;
            }

            TextWriterTraceListener tr2 = new
            TextWriterTraceListener(System.IO.File.AppendText(filePath));
            Trace.Listeners.Add(tr2);
            Trace.AutoFlush = true;
            WriteLineEx("Start");
        }
        public static void WriteLineEx(string message,string category)
        {
            var now = TimeUtils.PST_Now;
            message = String.Format("{0} : {1}", now.ToString("MM-dd-yyyy HH:mm:ss"), message);
            Trace.WriteLine(message,category);
        }
        public static void WriteLineEx(string message)
        {
            var now = TimeUtils.PST_Now;
            message = String.Format("{0} : {1}", now.ToString("MM-dd-yyyy HH:mm:ss"), message);
            Trace.WriteLine(message);
        }

        /// <summary>
        /// Must be called before WriteLine, Write or Close, because they use the writer it creates.
        /// Files go under the executable's LOG\Debug_Log\year-month-day folder and are named by the
        /// time and wbName.
        /// </summary>
        public void Start(string wbName)
        {
            DateTime dt = DateTime.Now;
            string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\LOG\\";
            path += String.Format("Debug_Log\\{0}-{1}-{2}\\", dt.Year, dt.Month, dt.Day);
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);

            string filename = String.Format("{0}.{1}.{2}_{3}.log", dt.Hour, dt.Minute, dt.Second, wbName);
            sw = new StreamWriter(path + filename);
            WriteLine(String.Format("Start Debugging - Workbook \"{0}\" : {1}:{2}:{3}", wbName, dt.Hour, dt.Minute, dt.Second), 1, false);
        }

        /// <summary>
        /// bIsExistError keeps only the flag of the latest write, so a later write with bError
        /// false clears an earlier error.
        /// </summary>
        public void WriteLine(string strLog, int ns = 2, bool bError = true)
        {
            sw.WriteLine(StringUtils.Space(ns) + strLog);
            bIsExistError = bError;
        }
        public void Write(string strLog, int ns = 2, bool bError = true)
        {
            sw.Write(StringUtils.Space(ns) + strLog);
            bIsExistError = bError;
        }

        /// <summary>
        /// The success line appears only when the last write passed bError false, as the header
        /// written by Start does.
        /// </summary>
        public void Close()
        {
            if (!bIsExistError)
            {
                WriteLine("Successfully Done!");
            }
            DateTime dt = DateTime.Now;
            WriteLine(String.Format("End Debugging : {0}:{1}:{2}", dt.Hour, dt.Minute, dt.Second), 0);
            sw.Close();
        }
    }
}
