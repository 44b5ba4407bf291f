/*
 * Holds the two over-limit messages, read from resources once when the class is first used.
 */
using System.Windows.Forms;
using ValneTec.Properties;

namespace ValneTec.Utils
{
    public static class MsgUtils
    {
        public static string OverflowCountOfCustomCode = Resources.Unable_to_add_code_Maximum_num;
        public static string OverflowCountOfCustomFolder = Resources.Unable_to_add_folder_Maximum_n;
    }
}
