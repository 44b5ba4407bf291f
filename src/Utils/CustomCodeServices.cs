/*
 * Makes sure a custom-code folder exists and holds at least one .vba file, creating the folder and
 * writing an Example.vba with saving instructions when needed. Failures are written to LogFile and
 * Trace instead of being thrown, so the caller carries on even when the folder or file could not
 * be made.
 */
using System.IO;
using System.Diagnostics;

namespace ValneTec.Utils
{
    class CustomCodeServices
    {
        /// <summary>
        /// A newly created folder always gets the example file, while an existing folder gets it
        /// only when GetFiles finds no *.vba file at its top level.
        /// </summary>
        public static void CheckFolder(string dir)
        {
            if (!Directory.Exists(dir))
            {
                try
                {
                    Directory.CreateDirectory(dir);

                    // Inside the same try, so if CreateDirectory throws, no example file is
                    // attempted.
                    CreateExampleFile(dir);
                }
                catch (System.Exception excep)
                {
                    LogFile.WriteLineEx("Message: " + excep.Message + System.Environment.NewLine +
                            "Exception: " + excep.ToString());
                    Trace.Write("   at CreateDirectory(" + dir + ")");
                }
            }
            else
            {
                if (Directory.GetFiles(dir, "*.vba").Length == 0)
                {
                    CreateExampleFile(dir);
                }
            }
        }

        private static void CreateExampleFile(string dir)
        {
            try
            {
                // Build Example.vba content
                var example = "'To Save your own custom code:\r\n" + 
                            "'1. Open Notepad\r\n" +
                            "'2. Copy and paste your code from the Visual Basic Editor into Notepad\r\n" +
                            "'3. Save As 'your_file_name.vba' to the directory:";
                File.WriteAllText(
                        Path.Combine(dir, "Example.vba"),
                        example);
            }
            catch (System.Exception excep)
            {
                LogFile.WriteLineEx("Message: " + excep.Message + System.Environment.NewLine +
                        "Exception: " + excep.ToString());
                // Names the target path in the trace so the log shows which file could not be
                // written.
                Trace.Write("   at WriteAllText(" + Path.Combine(dir, "Example.vba") + ")");
            }
        }
    }
}
