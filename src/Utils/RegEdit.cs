/*
 * Reads and writes the add-in's per-user settings in the Windows registry under HKEY_CURRENT_USER.
 * Most settings go through the one-argument GetValue and SetValue. These target the key in
 * RegPathName and pass every value through CryptoTool, so it is stored encrypted. The typed
 * getters and setters convert between strings, booleans and integers on top of that pair. A second
 * group, reached through GetVBAOption and SetVBAOption, reads and writes plain values under the
 * VBA key for the version held in VBAVersion, so that field must be set before those are called.
 * Reads mostly fall back to a default on failure, while writes of the encrypted settings let
 * registry exceptions reach the caller.
 */
using Microsoft.Win32;
using System;
using System.Linq;

namespace ValneTec.Utils
{
    /// <summary>
    /// Every member is static, so the class keeps no per-instance state. The public string fields
    /// also serve as registry value names and can be reassigned at run time.
    /// </summary>
    public class RegEdit
    {
        /// <summary>
        /// Culture name that GetCultureName returns when no readable value is stored; it is read at
        /// call time, so changing it affects later calls.
        /// </summary>
        public static string DefaultCultureName = "en-US";
        /// <summary>
        /// Middle path segment for GetVBAOption and SetVBAOption, normally one of the names
        /// GetVBAVersionList returns. While it is empty, the built path has nothing between the two
        /// backslashes before Common.
        /// </summary>
        public static string VBAVersion = "";
        /// <summary>
        /// Key that holds every encrypted setting handled by the one-argument GetValue and
        /// SetValue; Registry.SetValue creates it on the first write.
        /// </summary>
        private static readonly string RegPathName = @"HKEY_CURRENT_USER\Software\Classes\Record\{F3FE7D03-66D0-33E9-BE7E-17FCF47A1937}\Info";
        /// <summary>
        /// Root of the per-version VBA keys; GetVBAVersionList reaches the same location by walking
        /// subkeys one level at a time.
        /// </summary>
        private static readonly string VBAPathName = @"HKEY_CURRENT_USER\Software\Microsoft\VBA";
        public static string RegStatusPathName = @"HKEY_CURRENT_USER\Software\WixSharp\Used";
        public static readonly string RegPathInfo = @"HKEY_CURRENT_USER\Software\Classes\Record\{B1E5ACD8-725A-4C8B-ADF3-A96843F5EBD1}\Info";

        /// <summary>
        /// From here on, each field is the registry value name of one setting. The fields are
        /// public and not readonly, so assigning one changes which value every later call reads and
        /// writes, and a value saved under the old name is no longer found.
        /// </summary>
        public static string RegUsage = "Usage";
        public static string RegLeaseValidTill = "LVT";
        public static string Assembly = "Assembly";
        public static string RPLC_WB = "RPLC_WB";
        public static string RPLC_WS = "RPLC_WS";
        public static string RPLC_RNG = "RPLC_RNG";
        public static string Enable_RPLC = "Enable_RPLC";
        public static string IndentEntireProcedureBody = "IndentEntireProcedureBody";
        public static string IndentFirstCommentBlock = "IndentFirstCommentBlock";
        public static string IndentFirstDeclarationBlock = "IndentFirstDeclarationBlock";
        public static string IgnoreEmptyLinesWhenLocatingFirst = "IgnoreEmptyLinesWhenLocatingFirst";
        public static string IndentCase = "IndentCase";
        public static string AutoIndentForInserting = "AutoIndentForInserting";
        public static string AlignContinuations = "AlignContinuations";
        public static string IgnoreOperators = "IgnoreOperators";
        public static string AlignDims = "AlignDims";
        public static string AlignDimsLength = "AlignDimsLength";
        public static string AlignCommentsWithCode = "AlignCommentsWithCode";
        public static string EndOfLineCommentStyle = "EndOfLineCommentStyle";
        public static string AlignInColumnLength = "AlignInColumnLength";
        public static string TabWidth = "TabWidth";
        public static string RequireDeclaration = "RequireDeclaration";
        public static string UpgradeShown = "UpgradeShown";
        public static string SaleShown = "SaleShown";
        public static string DBCheck = "DBCheck";
        public static string BonusCodeShown = "BonusCodeShown";
        public static string Culture_Info = "CultureInfo";
        public static string Answered = "Answered";
        public static string AM_HaveEverLoggedIn = "HaveEverLoggedIn";
        public static string CustomCodeFolder = "CustomCodeFolder";
        public static string ValneTec_LastShown = "LastShown";
        public static string ValneTec_Showns = "nShown";
        public static string Subscription_Id = "subscription_id";
        public static string Menu_Ifs = "Menu_Ifs";
        public static string Menu_ForsAndLoops = "Menu_ForsAndLoops";
        public static string Menu_MessageBoxes = "Menu_MessageBoxes";
        public static string Menu_Fxs = "Menu_Fxs";
        public static string Menu_Events = "Menu_Events";
        public static string Menu_Text = "Menu_Text";
        public static string Menu_DateTime = "Menu_DateTime";
        public static string Menu_Files = "Menu_Files";
        public static string Menu_Arrays = "Menu_Arrays";
        public static string Menu_Tables = "Menu_Tables";

        public static string Menu_ProcedureBuilder = "Menu_ProcedureBuilder";
        public static string Menu_CopyAndPasteBuilder = "Menu_CopyAndPasteBuilder";
        public static string Menu_LoopsBuilder = "Menu_LoopsBuilder";
        public static string Menu_MessageBoxBuilder = "Menu_MessageBoxBuilder";
        public static string Menu_FormatBuilder = "Menu_FormatBuilder";
        public static string Menu_ArrayBuilder = "Menu_ArrayBuilder";
        public static string Menu_FileBuilder = "Menu_FileBuilder";
        public static string Menu_ClassBuilder = "Menu_ClassBuilder";
        public static string Menu_PropertyBuilder = "Menu_PropertyBuilder";
        public static string Menu_UserFormBuilder = "Menu_UserFormBuilder";

        /// <summary>
        /// Value names for toolbar positions; the numbers in these names do not match the Toolbar
        /// members that use them, see SetTBPosition and GetTBPos.
        /// </summary>
        public static string TB1_CodeLibraryBasic_RowIndex = "TB1_CodeLibraryBasic_RowIndex";
        public static string TB1_CodeLibraryBasic_Left = "TB1_CodeLibraryBasic_Left";
        public static string TB2_CodeLibraryExperienced_RowIndex = "TB2_CodeLibraryExperienced_RowIndex";
        public static string TB2_CodeLibraryExperienced_Left = "TB2_CodeLibraryExperienced_Left";
        public static string TB3_CodeBuilders_RowIndex = "TB3_CodeBuilders_RowIndex";
        public static string TB3_CodeBuilders_Left = "TB3_CodeBuilders_Left";
        public static string TB4_Github_RowIndex = "TB4_Github_RowIndex";
        public static string TB4_Github_Left = "TB4_Github_Left";
        public static string TB5_Others_RowIndex = "TB5_Others_RowIndex";
        public static string TB5_Others_Left = "TB5_Others_Left";
        public static string TB6_CustomCode_RowIndex = "TB6_CustomCode_RowIndex";
        public static string TB6_CustomCode_Left = "TB6_CustomCode_Left";
        public static string TB7_ClipboardHistory_RowIndex = "TB7_ClipboardHistory_RowIndex";
        public static string TB7_ClipboardHistory_Left = "TB7_ClipboardHistory_Left";

        public static string MaxRowIndex = "MaxRowIndex";
        /// <summary>
        /// The value name differs from the field name: the registry entry is called BonusActivated.
        /// </summary>
        public static string BonusUnlocked = "BonusActivated";
        public static string UnlockBonusCode = "UnlockBonusCode";
        public static string ExpirationDate = "ExpirationDate";
        public static string TrialSaleExpirationDate = "TrialSaleExpirationDate";
        public static string SaleLastShownDate = "SaleLastShownDate";
        public static string HideClipboardHistory = "HideClipboardHistory";
        public static string MarkWrongTabIndex = "MarkWrongTabIndex";
        /// <summary>
        /// The addresses of the licence service, the version service and the GitHub API. Each
        /// reader passes its own address as the default, so a run or a test can point the add-in
        /// at a stand-in on this machine by setting these values.
        /// </summary>
        public static string LicenseServiceURL = "LicenseServiceURL";
        public static string VersionServiceURL = "VersionServiceURL";
        public static string GithubAPIURL = "GithubAPIURL";

        /// <summary>
        /// Reads one setting from RegPathName through the three-argument overload, which already
        /// catches its own errors; the catch here also returns the default if anything else throws.
        /// A missing key, a missing value or a failed decryption all give defaultValue, so a caller
        /// cannot tell an unset setting from one saved with the default text.
        /// </summary>
        public static string GetValue(string key, string defaultValue = "")
        {
            string value = defaultValue;
            try
            {
                value = GetValue(RegPathName, key, defaultValue).ToString();
            }
            catch
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Encrypts and stores the value under RegPathName. Unlike GetValue, there is no catch
        /// here, so a registry or encryption failure is thrown to the caller.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            SetValue(RegPathName, key, value); 
        }

        /// <summary>
        /// Reads valueName under keyName and decrypts it. Registry.GetValue returns null when the
        /// key itself is missing, so ToString throws and the catch supplies the default. When the
        /// key exists but the value does not, defaultValue comes back from the registry call and is
        /// passed to Decrypt as well.
        /// </summary>
        public static string GetValue(string keyName, string valueName, string defaultValue)
        {
            keyName = GetKeyName(keyName);

            string value = defaultValue;
            try
            {
                value = Registry.GetValue(keyName, valueName, defaultValue).ToString();
                bool bNeedDecrypt;
                // Decrypt reports success through the out flag; when the flag comes back false,
                // the decrypted text is dropped and the default is returned instead.
                value = CryptoTool.Decrypt(value, out bNeedDecrypt, "");
                if (!bNeedDecrypt) value = defaultValue;
            }
            catch
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Rewrites the path, encrypts the text and writes it as a string value; Registry.SetValue
        /// creates the key if it does not exist yet.
        /// </summary>
        public static void SetValue(string keyName, string valueName, string value)
        {
            keyName = GetKeyName(keyName);

            value = CryptoTool.Encrypt(value, "");
            Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Maps an HKCR\CLSID\ prefix onto the per-user Classes\Record key. The paths declared in
        /// this class already use the HKEY_CURRENT_USER form, so they pass through unchanged.
        /// </summary>
        private static string GetKeyName(string keyName)
        {
            keyName = keyName.Replace(@"HKCR\CLSID\", @"HKEY_CURRENT_USER\Software\Classes\Record\");
            return keyName;
        }


        /// <summary>
        /// Stored under the value name held in Assembly and encrypted like every other RegPathName
        /// setting; returns an empty string when unset.
        /// </summary>
        public static string GetActivationCode()
        {
            return GetValue(Assembly);
        }

        public static void SetActivationCode(string value)
        {
            SetValue(Assembly, value);
        }


        /// <summary>
        /// Spaces are removed on read as well as on write, so "my wb" saved or read comes back as
        /// "mywb"; when unset, the result is "wb".
        /// </summary>
        public static string GetRPLC_WB()
        {
            return GetValue(RPLC_WB, "wb").Replace(" ", "");
        }

        public static void SetRPLC_WB(string value)
        {
            SetValue(RPLC_WB, value.Replace(" ", ""));
        }

        public static string GetRPLC_WS()
        {
            return GetValue(RPLC_WS, "ws").Replace(" ", "");
        }

        public static void SetRPLC_WS(string value)
        {
            SetValue(RPLC_WS, value.Replace(" ", ""));
        }

        public static string GetRPLC_RNG()
        {
            return GetValue(RPLC_RNG, "rng").Replace(" ", "");
        }

        public static void SetRPLC_RNG(string value)
        {
            SetValue(RPLC_RNG, value.Replace(" ", ""));
        }

        /// <summary>
        /// The value is returned as text and not parsed: any stored string passes through
        /// unchanged, and "false" is returned when unset.
        /// </summary>
        public static string GetEnable_RPLC()
        {
            return GetValue(Enable_RPLC, "false");
        }

        public static void SetEnable_RPLC(string value)
        {
            SetValue(Enable_RPLC, value);
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Only "true" gives true, so "True" or "1"
        /// read as false, while an unset or unreadable value gives true through the default.
        /// </summary>
        public static bool GetIndentEntireProcedureBody()
        {
            bool bSetting = (GetValue(IndentEntireProcedureBody, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIndentEntireProcedureBody(bool value)
        {
            // Writes lowercase "true" or "false", the only spellings the matching getter and its
            // siblings accept.
            SetValue(IndentEntireProcedureBody, value == true ? "true" : "false");
        }


        public static bool GetIndentFirstCommentBlock()
        {
            bool bSetting = (GetValue(IndentFirstCommentBlock, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIndentFirstCommentBlock(bool value)
        {
            SetValue(IndentFirstCommentBlock, value == true ? "true" : "false");
        }

        public static bool GetIndentFirstDeclarationBlock()
        {
            bool bSetting = (GetValue(IndentFirstDeclarationBlock, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIndentFirstDeclarationBlock(bool value)
        {
            SetValue(IndentFirstDeclarationBlock, value == true ? "true" : "false");
        }

        public static bool GetIgnoreEmptyLinesWhenLocatingFirst()
        {
            bool bSetting = (GetValue(IgnoreEmptyLinesWhenLocatingFirst, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIgnoreEmptyLinesWhenLocatingFirst(bool value)
        {
            SetValue(IgnoreEmptyLinesWhenLocatingFirst, value == true ? "true" : "false");
        }

        public static bool GetIndentCase()
        {
            bool bSetting = (GetValue(IndentCase, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIndentCase(bool value)
        {
            SetValue(IndentCase, value == true ? "true" : "false");
        }

        public static void SetAlignContinuations(bool value)
        {
            SetValue(AlignContinuations, value == true ? "true" : "false");
        }

        public static bool GetAlignContinuations()
        {
            bool bSetting = (GetValue(AlignContinuations, "true") == "true") ? true : false;
            return bSetting;
        }

        public static bool GetIgnoreOperators()
        {
            bool bSetting = (GetValue(IgnoreOperators, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetIgnoreOperators(bool value)
        {
            SetValue(IgnoreOperators, value == true ? "true" : "false");
        }

        public static bool GetAlignDims()
        {
            bool bSetting = (GetValue(AlignDims, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetAlignDims(bool value)
        {
            SetValue(AlignDims, value == true ? "true" : "false");
        }

        /// <summary>
        /// Stored text that does not parse as an integer, such as "abc", falls back to 15, the same
        /// as the default; negative numbers parse and are returned unchanged.
        /// </summary>
        public static int GetAlignDimsLength()
        {
            string setting = GetValue(AlignDimsLength, "15");
            int alignDimsLength;
            if (Int32.TryParse(setting, out alignDimsLength))
                return alignDimsLength;
            return 15;
        }

        public static void SetAlignDimsLength(int value)
        {
            SetValue(AlignDimsLength, value.ToString());
        }

        public static bool GetAlignCommentsWithCode()
        {
            bool bSetting = (GetValue(AlignCommentsWithCode, "true") == "true") ? true : false;
            return bSetting;
        }

        public static void SetAlignCommentsWithCode(bool value)
        {
            SetValue(AlignCommentsWithCode, value == true ? "true" : "false");
        }

        /// <summary>
        /// Same parse-with-fallback pattern, with 3 serving both as the default text and as the
        /// result for unparsable text.
        /// </summary>
        public static int GetEndOfLineCommentStyle()
        {
            string setting = GetValue(EndOfLineCommentStyle, "3");
            int endOfLineCommentStyle;
            if (Int32.TryParse(setting, out endOfLineCommentStyle))
                return endOfLineCommentStyle;
            return 3;
        }

        public static void SetEndOfLineCommentStyle(int value)
        {
            SetValue(EndOfLineCommentStyle, value.ToString());
        }

        public static int GetAlignInColumnLength()
        {
            // Unset or unparsable values both give 50; for example, a stored "60" returns 60.
            string setting = GetValue(AlignInColumnLength, "50");
            int alignInColumnLength;
            if (Int32.TryParse(setting, out alignInColumnLength))
                return alignInColumnLength;
            return 50;
        }

        public static void SetAlignInColumnLength(int value)
        {
            SetValue(AlignInColumnLength, value.ToString());
        }

        /// <summary>
        /// Reads a plain, unencrypted value from the VBA key for VBAVersion, under its Common
        /// subkey. If the key is missing, Registry.GetValue returns null and ToString throws. The
        /// catch then tries to write the default so the key and value exist afterwards, ignores any
        /// failure of that write, and returns the default. If the key exists but the value does
        /// not, the default is returned without being written.
        /// </summary>
        private static string GetVBAOption(string valueName, string defaultValue)
        {
            string value;
            // The path is rebuilt from VBAVersion on every call, so changing that field takes
            // effect on the next read.
            string keyName = string.Format(@"{0}\{1}\Common", VBAPathName, RegEdit.VBAVersion);
            try
            {
                value = Registry.GetValue(keyName, valueName, defaultValue).ToString();
            }
            catch
            {
                try
                {
                    SetVBAOption(valueName, defaultValue);
                }
                catch
                {
                }

                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Writes the text as a string value with no encryption and swallows every exception, so a
        /// failed write goes unnoticed by the caller.
        /// </summary>
        private static void SetVBAOption(string valueName, string value)
        {
            string keyName = string.Format(@"{0}\{1}\Common", VBAPathName, RegEdit.VBAVersion);
            try
            {
                Registry.SetValue(keyName, valueName, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only the exact text "true" counts. A missing key gives "true" through the default, which
        /// GetVBAOption also tries to write back.
        /// </summary>
        public static bool GetAutoIndentForInserting()
        {
            string value = GetVBAOption(AutoIndentForInserting, "true");
            if (value == "true")
                return true;
            return false;
        }

        public static void SetAutoIndentForInserting(bool value)
        {
            SetVBAOption(AutoIndentForInserting, value == true ? "true" : "false");
        }

        /// <summary>
        /// A missing key yields 4, but stored text that is not an integer, including an empty
        /// string, makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static int GetTabWidth()
        {
            string value = GetVBAOption(TabWidth, "4");
            return Convert.ToInt32(value);
        }

        public static void SetTabWidth(int value)
        {
            SetVBAOption(TabWidth, value.ToString());
        }

        /// <summary>
        /// Stored as "1" or "0". Registry.GetValue returns a DWORD as an int, so a DWORD value of 1
        /// becomes "1" through ToString and also reads as true. Any other number or unparsable text
        /// reads as false.
        /// </summary>
        public static bool GetRequireDeclaration()
        {
            string value = GetVBAOption(RequireDeclaration, "0");
            int nValue;
            if (Int32.TryParse(value, out nValue))
            {
                if (nValue == 1)
                    return true;
            }
            return false;
        }

        public static void SetRequireDeclaration(bool value)
        {
            SetVBAOption(RequireDeclaration, value == true ? "1" : "0");
        }


        /// <summary>
        /// Counter read through Convert.ToInt32: unset gives 0, but stored text that is not an
        /// integer throws FormatException to the caller instead of falling back.
        /// </summary>
        public static int GetUpgradeShown()
        {
            return Convert.ToInt32(GetValue(UpgradeShown, "0"));
        }

        public static void SetUpgradeShown(int value)
        {
            SetValue(UpgradeShown, value.ToString());
        }


        public static int GetSaleShown()
        {
            return Convert.ToInt32(GetValue(SaleShown, "0"));
        }

        public static void SetSaleShown(int value)
        {
            SetValue(SaleShown, value.ToString());
        }

        public static int GetDBCheck()
        {
            return Convert.ToInt32(GetValue(DBCheck, "0"));
        }

        public static void SetDBCheck(int value)
        {
            SetValue(DBCheck, value.ToString());
        }

        public static int GetBonusCodeShown()
        {
            return Convert.ToInt32(GetValue(BonusCodeShown, "0"));
        }

        public static void SetBonusCodeShown(int value)
        {
            SetValue(BonusCodeShown, value.ToString());
        }

        /// <summary>
        /// Falls back to DefaultCultureName, so reassigning that field changes the result only for
        /// users with no stored value.
        /// </summary>
        public static string GetCultureName()
        {
            return GetValue(Culture_Info, DefaultCultureName);
        }

        public static void SetCultureName(string value)
        {
            SetValue(Culture_Info, value);
        }

        /// <summary>
        /// Returns an empty string when unset.
        /// </summary>
        public static string GetAnswered()
        {
            return GetValue(Answered);
        }

        public static void SetAnswered(string value)
        {
            SetValue(Answered, value);
        }

        public static string GetCustomCodeFolder()
        {
            return GetValue(CustomCodeFolder);
        }

        public static void SetCustomCodeFolder(string value)
        {
            SetValue(CustomCodeFolder, value);
        }

        /// <summary>
        /// Starts from "true", so an unset value or a menu item without a case below counts as
        /// visible. Otherwise, only the exact stored text "true" gives true.
        /// </summary>
        public static bool GetMenuVisible(SH_MenuItem menuItem)
        {
            string setting = "true";
            switch(menuItem)
            {
                case SH_MenuItem.Ifs:
                    setting = GetValue(Menu_Ifs, "true");
                    break;
                case SH_MenuItem.ForsAndLoops:
                    setting = GetValue(Menu_ForsAndLoops, "true");
                    break;
                case SH_MenuItem.MessageBoxes:
                    setting = GetValue(Menu_MessageBoxes, "true");
                    break;
                case SH_MenuItem.Fxs:
                    setting = GetValue(Menu_Fxs, "true");
                    break;
                case SH_MenuItem.Events:
                    setting = GetValue(Menu_Events, "true");
                    break;
                case SH_MenuItem.Text:
                    setting = GetValue(Menu_Text, "true");
                    break;
                case SH_MenuItem.DateTime:
                    setting = GetValue(Menu_DateTime, "true");
                    break;
                case SH_MenuItem.Files:
                    setting = GetValue(Menu_Files, "true");
                    break;
                case SH_MenuItem.Arrays:
                    setting = GetValue(Menu_Arrays, "true");
                    break;
                case SH_MenuItem.Tables:
                    setting = GetValue(Menu_Tables, "true");
                    break;

                case SH_MenuItem.ProcedureBuilder:
                    setting = GetValue(Menu_ProcedureBuilder, "true");
                    break;
                case SH_MenuItem.CopyAndPasteBuilder:
                    setting = GetValue(Menu_CopyAndPasteBuilder, "true");
                    break;
                case SH_MenuItem.LoopsBuilder:
                    setting = GetValue(Menu_LoopsBuilder, "true");
                    break;
                case SH_MenuItem.MessageBoxBuilder:
                    setting = GetValue(Menu_MessageBoxBuilder, "true");
                    break;
                case SH_MenuItem.FormatBuilder:
                    setting = GetValue(Menu_FormatBuilder, "true");
                    break;
                case SH_MenuItem.ArrayBuilder:
                    setting = GetValue(Menu_ArrayBuilder, "true");
                    break;
                case SH_MenuItem.FileBuilder:
                    setting = GetValue(Menu_FileBuilder, "true");
                    break;
                case SH_MenuItem.ClassBuilder:
                    setting = GetValue(Menu_ClassBuilder, "true");
                    break;
                case SH_MenuItem.PropertyBuilder:
                    setting = GetValue(Menu_PropertyBuilder, "true");
                    break;
                case SH_MenuItem.UserFormBuilder:
                    setting = GetValue(Menu_UserFormBuilder, "true");
                    break;

                // Members not listed here keep the initial "true" and so report visible.
                default:
                    break;
            }
            return (setting == "true");
        }

        /// <summary>
        /// Each case must use the same value name as the matching case in GetMenuVisible, or a
        /// saved choice is never read back; an item without a case writes nothing.
        /// </summary>
        public static void SetMenuVisible(SH_MenuItem menuItem, bool bVisible)
        {
            switch (menuItem)
            {
                case SH_MenuItem.Ifs:
                    SetValue(Menu_Ifs, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.ForsAndLoops:
                    SetValue(Menu_ForsAndLoops, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.MessageBoxes:
                    SetValue(Menu_MessageBoxes, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Fxs:
                    SetValue(Menu_Fxs, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Events:
                    SetValue(Menu_Events, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Text:
                    SetValue(Menu_Text, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.DateTime:
                    SetValue(Menu_DateTime, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Files:
                    SetValue(Menu_Files, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Arrays:
                    SetValue(Menu_Arrays, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.Tables:
                    SetValue(Menu_Tables, bVisible == true ? "true" : "false");
                    break;

                case SH_MenuItem.ProcedureBuilder:
                    SetValue(Menu_ProcedureBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.CopyAndPasteBuilder:
                    SetValue(Menu_CopyAndPasteBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.LoopsBuilder:
                    SetValue(Menu_LoopsBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.MessageBoxBuilder:
                    SetValue(Menu_MessageBoxBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.FormatBuilder:
                    SetValue(Menu_FormatBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.ArrayBuilder:
                    SetValue(Menu_ArrayBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.FileBuilder:
                    SetValue(Menu_FileBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.ClassBuilder:
                    SetValue(Menu_ClassBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.PropertyBuilder:
                    SetValue(Menu_PropertyBuilder, bVisible == true ? "true" : "false");
                    break;
                case SH_MenuItem.UserFormBuilder:
                    SetValue(Menu_UserFormBuilder, bVisible == true ? "true" : "false");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes lowercase "true" or "false" under the value name BonusActivated.
        /// </summary>
        public static void SetBonusUnlocked(bool value)
        {
            SetValue(BonusUnlocked, value == true ? "true" : "false");
        }

        public static string GetUnlockBonusCode()
        {
            return GetValue(UnlockBonusCode);
        }

        public static void SetUnlockBonusCode(string value)
        {
            SetValue(UnlockBonusCode, value);
        }

        /// <summary>
        /// This and the dates below are kept as plain strings; no format is checked on read or
        /// write, so every caller has to use the same one.
        /// </summary>
        public static string GetExpirationDate()
        {
            return GetValue(ExpirationDate);
        }

        public static void SetExpirationDate(string value)
        {
            SetValue(ExpirationDate, value);
        }

        /// <summary>
        /// Uses a literal value name rather than a field, so reassigning the name fields does not
        /// move this setting.
        /// </summary>
        public static string GetLastShownOngoingTrial()
        {
            return GetValue("LastShownOngoingTrial");
        }

        public static void SetLastShownOngoingTrial(string value)
        {
            SetValue("LastShownOngoingTrial", value);
        }

        public static string GetTrialSaleExpirationDate()
        {
            return GetValue(TrialSaleExpirationDate);
        }

        public static void SetTrialSaleExpirationDate(string value)
        {
            SetValue(TrialSaleExpirationDate, value);
        }

        public static string GetSaleLastShownDate()
        {
            return GetValue(SaleLastShownDate);
        }

        public static void SetSaleLastShownDate(string value)
        {
            SetValue(SaleLastShownDate, value);
        }

        /// <summary>
        /// Unlike the other switches, this one defaults to false: an unset or unreadable value
        /// means the history is not hidden.
        /// </summary>
        public static bool GetHideClipboardHistory()
        {
            bool bSetting = (GetValue(HideClipboardHistory, "false") == "true") ? true : false;
            return bSetting;
        }

        public static void SetHideClipboardHistory(bool value)
        {
            SetValue(HideClipboardHistory, value == true ? "true" : "false");
        }

        /// <summary>
        /// The Toolbar members map to value names with different numbers: for example, TB2_Basic
        /// writes the TB1_CodeLibraryBasic pair and TB1_Utility writes the TB5_Others pair.
        /// GetTBPos uses the same mapping, and the two must change together or saved positions stop
        /// being found. A toolbar without a case saves nothing.
        /// </summary>
        public static void SetTBPosition(Toolbar tb, int RowIndex, int Left)
        {
            switch(tb)
            {
                case Toolbar.TB2_Basic:
                    SetValue(TB1_CodeLibraryBasic_RowIndex, RowIndex.ToString());
                    SetValue(TB1_CodeLibraryBasic_Left, Left.ToString());
                    break;
                case Toolbar.TB3_Experienced:
                    SetValue(TB2_CodeLibraryExperienced_RowIndex, RowIndex.ToString());
                    SetValue(TB2_CodeLibraryExperienced_Left, Left.ToString());
                    break;
                case Toolbar.TB4_CodeBuilders:
                    SetValue(TB3_CodeBuilders_RowIndex, RowIndex.ToString());
                    SetValue(TB3_CodeBuilders_Left, Left.ToString());
                    break;
                case Toolbar.TB5_NewCustom:
                    SetValue(TB4_Github_RowIndex, RowIndex.ToString());
                    SetValue(TB4_Github_Left, Left.ToString());
                    break;
                case Toolbar.TB1_Utility:
                    SetValue(TB5_Others_RowIndex, RowIndex.ToString());
                    SetValue(TB5_Others_Left, Left.ToString());
                    break;
                case Toolbar.TB6_Custom:
                    SetValue(TB6_CustomCode_RowIndex, RowIndex.ToString());
                    SetValue(TB6_CustomCode_Left, Left.ToString());
                    break;
                case Toolbar.TB7_Clipboard:
                    SetValue(TB7_ClipboardHistory_RowIndex, RowIndex.ToString());
                    SetValue(TB7_ClipboardHistory_Left, Left.ToString());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Defaults apply per toolbar when a value is unset; for example, TB3_Experienced gives row
        /// 5 and left 683. A toolbar without a case gets row 5 and left 0 from the initial strings.
        /// Stored text that is not an integer makes Convert.ToInt32 throw.
        /// </summary>
        public static TBPos GetTBPos(Toolbar tb)
        {
            TBPos tbPos = new TBPos();
            string RowIndex = "5";
            string Left = "0";
            switch (tb)
            {
                case Toolbar.TB2_Basic:
                    RowIndex = GetValue(TB1_CodeLibraryBasic_RowIndex, "5");
                    Left = GetValue(TB1_CodeLibraryBasic_Left, "387");
                    break;
                case Toolbar.TB3_Experienced:
                    RowIndex = GetValue(TB2_CodeLibraryExperienced_RowIndex, "5");
                    Left = GetValue(TB2_CodeLibraryExperienced_Left, "683");
                    break;
                case Toolbar.TB4_CodeBuilders:
                    RowIndex = GetValue(TB3_CodeBuilders_RowIndex, "6");
                    Left = GetValue(TB3_CodeBuilders_Left, "0");
                    break;
                case Toolbar.TB5_NewCustom:
                    RowIndex = GetValue(TB4_Github_RowIndex, "6");
                    Left = GetValue(TB4_Github_Left, "0");
                    break;
                case Toolbar.TB1_Utility:
                    RowIndex = GetValue(TB5_Others_RowIndex, "5");
                    Left = GetValue(TB5_Others_Left, "0");
                    break;
                case Toolbar.TB6_Custom:
                    RowIndex = GetValue(TB6_CustomCode_RowIndex, "7");
                    Left = GetValue(TB6_CustomCode_Left, "0");
                    break;
                case Toolbar.TB7_Clipboard:
                    RowIndex = GetValue(TB7_ClipboardHistory_RowIndex, "8");
                    Left = GetValue(TB7_ClipboardHistory_Left, "0");
                    break;
                default:
                    break;
            }
            tbPos.RowIndex = Convert.ToInt32(RowIndex);
            tbPos.Left = Convert.ToInt32(Left);
            return tbPos;
        }

        public static void SetMaxRowIndex(int nMaxRowIndex)
        {
            SetValue(MaxRowIndex, nMaxRowIndex.ToString());
        }

        /// <summary>
        /// Unset gives 7; stored text that is not an integer throws FormatException.
        /// </summary>
        public static int GetMaxRowIndex()
        {
            string v = GetValue(MaxRowIndex, "7");
            return Convert.ToInt32(v);
        }

        /// <summary>
        /// Lists the subkey names under HKEY_CURRENT_USER\Software\Microsoft\VBA that
        /// StringUtils.IsNumeric accepts. Each OpenSubKey returns null when its key is absent, and
        /// the next call on it then throws NullReferenceException. So a profile without that key
        /// makes this method throw rather than return an empty array.
        /// </summary>
        public static string[] GetVBAVersionList()
        {
            RegistryKey classesRoot = Registry.CurrentUser;
            var softwareNode = classesRoot.OpenSubKey("Software");
            var microsoftNode = softwareNode.OpenSubKey("Microsoft");
            var vbaNode = microsoftNode.OpenSubKey("VBA");
            var vbaVersionList = vbaNode.GetSubKeyNames().ToList<string>();
            int count = vbaVersionList.Count;
            // Walks backwards so that RemoveAt on index i never shifts an element still waiting to
            // be checked; a forward loop would skip the element after each removal.
            for(int i = count -1; i >= 0; i--)
            {
                if(StringUtils.IsNumeric(vbaVersionList[i])==false)
                    vbaVersionList.RemoveAt(i);
            }
            return vbaVersionList.ToArray();
        }

        /// <summary>
        /// Unlike the other counters, an unparsable stored value is caught here and read as 0.
        /// </summary>
        public static int GetLastShown()
        {
            int nLastShown = 0;
            string v = GetValue(ValneTec_LastShown,"0");

            try
            {
                nLastShown = Convert.ToInt32(GetValue(ValneTec_LastShown,"0"));
            }
            catch
            {
                nLastShown = 0;
            }
            return nLastShown;
        }

        public static void SetLastShown(int nLastShown)
        {
            SetValue(ValneTec_LastShown, nLastShown.ToString());
        }

        public static int GetShowns()
        {
            return Convert.ToInt32(GetValue(ValneTec_Showns, "0"));
        }

        public static void SetShowns(int nShown)
        {
            SetValue(ValneTec_Showns, nShown.ToString());
        }

        public static string GetSubscriptionId()
        {
            return GetValue(Subscription_Id);
        }

        public static void SetSubscriptionId(string strSubscriptionId)
        {
            SetValue(Subscription_Id, strSubscriptionId);
        }

        /// <summary>
        /// Exact match on "true": anything else, including an unset value, means false.
        /// </summary>
        public static bool HaveEverLoggedIn()
        {
            string v = GetValue(AM_HaveEverLoggedIn, "false");
            return (v == "true");
        }

        public static void LoggedInOnce()
        {
            SetValue(AM_HaveEverLoggedIn, "true");
        }

        /// <summary>
        /// Writes "false" rather than deleting the value; HaveEverLoggedIn reads either state as
        /// false.
        /// </summary>
        public static void NotLoggedIn()
        {
            SetValue(AM_HaveEverLoggedIn, "false");
        }

        /// <summary>
        /// Uses Convert.ToBoolean, which ignores case, so the "True" or "False" written by
        /// SetMarkWrong parses. Text that is not a boolean word, such as "1", throws
        /// FormatException.
        /// </summary>
        public static bool IsMarkWrong()
        {
            string strMark = GetValue(MarkWrongTabIndex, "false");
            bool flag = Convert.ToBoolean(strMark);
            return flag;
        }

        /// <summary>
        /// bool.ToString writes capitalised "True" or "False", which the exact "true" comparisons
        /// elsewhere in this class would read as false; IsMarkWrong parses it with
        /// Convert.ToBoolean instead.
        /// </summary>
        public static void SetMarkWrong(bool flag)
        {
            SetValue(MarkWrongTabIndex, flag.ToString());
        }

    }
}
