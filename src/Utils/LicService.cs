/*
 * Manages the program's licensing state. It stores the license code and the trial start date
 * through RegEdit, and decodes a license code into a LicInfo. From that it sets the static
 * Activated, UsingTrial and CurrentTier fields, which other code reads. Load takes the stored code
 * to ValidateLicense: a code that decrypts sets the tier it carries, and otherwise a 14-day trial
 * counted from the first recorded start decides between Developer and Nothing. Activate checks a
 * code locally, then posts it to a web service whose JSON status decides the result. Encrypt and
 * Decrypt wrap AES-CBC in an extra encoding that turns each Base64 character into two letters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ValneTec.Properties;
using Newtonsoft.Json;

namespace ValneTec.Utils
{
    public class LicService
    {
        /// <summary>
        /// Set by ValidateLicense only when the code fails to decrypt, as trial start plus 14 days.
        /// </summary>
        public static DateTime TrialExpiredDate;
        public static DateTime LicExpiredDate;
        public string ServiceURL { get; set; }

        public LicService()
        {
        }

        /// <summary>
        /// Returns an empty string when no code has been saved; ExtractInfoByLicense treats that as
        /// failure.
        /// </summary>
        public static string GetLicenseCode()
        {
            string strLic = RegEdit.GetValue(RegEdit.RegPathInfo, LicKeyName, "");
            return strLic;
        }

        public static void SetLicenseCode(string licenseCode)
        {
            RegEdit.SetValue(RegEdit.RegPathInfo, LicKeyName, licenseCode);
        }

        public static string GetTrialStartDateString()
        {
            return RegEdit.GetValue(RegEdit.RegPathInfo, TrialStartDate, "");
        }
        public static void SetTrialStartDateString(string startdate)
        {
            RegEdit.SetValue(RegEdit.RegPathInfo, TrialStartDate, startdate);
        }
        /// <summary>
        /// On the first call nothing is stored, so the current local time is written and used as
        /// the trial start; later calls return that first value. The date is kept as
        /// culture-formatted text, and if TryParse fails the result is DateTime.MinValue, which
        /// puts the trial expiry far in the past.
        /// </summary>
        public static DateTime GetTrialStartDate()
        {
            string strDt = GetTrialStartDateString();
            if (strDt == "")
            {
                strDt = DateTime.Now.ToString();
                SetTrialStartDateString(strDt);
            }
            DateTime dt;
            DateTime.TryParse(strDt, out dt);
            return dt;
        }
        public static void SetTrialStartDate(DateTime startdate)
        {
            RegEdit.SetValue(RegEdit.RegPathInfo, TrialStartDate, startdate.ToString());
        }
        /// <summary>
        /// Decrypts the code and splits the plain text on semicolons into email, start date,
        /// duration and tier, in that order; a missing field stays empty. bSuccess reports only
        /// that decryption worked and the code was non-empty, not that the fields parsed.
        /// </summary>
        private static LicInfo ExtractInfoByLicense(string licenseKey, out bool bSuccess)
        {
            string strlicense = Decrypt(licenseKey, out bSuccess);
            // Forced to false for an empty code, whatever Decrypt reported.
            if (licenseKey == "") bSuccess = false;
            string[] arr;
            LicInfo lic = new LicInfo();

            //initilize parameters
            string email = "";
            string startdate = "";
            string until = "";
            string tier = "";
            if (bSuccess)
            {
                arr = StringUtils.SplitBySemiColon(strlicense);
                if (arr.Length > 0) email = arr[0].Trim();
                if (arr.Length > 1) startdate = arr[1].Trim();
                if (arr.Length > 2) until = arr[2].Trim();
                if (arr.Length > 3) tier = arr[3].Trim();
            }
            lic.EmailAddress = email;

            bool b;
            DateTime dtResult;
            b = DateTime.TryParse(startdate, out dtResult);
            if (b)
            {
                lic.StartDate = dtResult;
                int nVal=0;
                // Duration is a count followed by one unit letter: "6m" splits into count "6" and
                // unit "m", giving StartDate.AddMonths(6), while "2w" gives AddDays(14).
                string strVal = until.Substring(0, until.Length - 1);
                string divider = until.Substring(until.Length - 1, 1).ToLower();
                int result;
                b = int.TryParse(strVal, out result);
                if (b)
                {
                    nVal = result;
                    if (divider == "y")
                    {
                        lic.EndDate = lic.StartDate.AddYears(nVal);
                    }
                    else if (divider == "m")
                    {
                        lic.EndDate = lic.StartDate.AddMonths(nVal);
                    }
                    else if (divider == "w")
                    {
                        lic.EndDate = lic.StartDate.AddDays(nVal * 7);
                    }
                    else if (divider == "d")
                    {
                        lic.EndDate = lic.StartDate.AddDays(nVal);
                    }
                    else
                    {
                        lic.EndDate = lic.StartDate;
                    }
                }
                
            }
            // The tier is clamped to 0..4 before the cast, so "7" becomes 4 and "-1" becomes 0; a
            // non-numeric tier leaves lic.Tier at its default.
            int ntier = 0;
            b = int.TryParse(tier, out var result2);
            if (b)
            {
                ntier = result2;
                if (ntier < 0) ntier = 0; if (ntier > 4) ntier = 4;
                lic.Tier = (Tiers)ntier;
            }

            return lic;
        }
        /// <summary>
        /// Adds durations such as "30d", "3m" or "1y" to dtstart, after trimming and lower-casing;
        /// any other unit letter returns dtstart unchanged. Unlike ExtractInfoByLicense there is no
        /// week unit, and a non-numeric count throws from Convert.ToInt32.
        /// </summary>
        public static DateTime GetUntil(DateTime dtstart, string duration)
        {
            duration = duration.Trim().ToLower();
            string where = duration.Substring(duration.Length - 1, 1);
            duration = duration.Substring(0, duration.Length - 1);
            int nduration = Convert.ToInt32(duration);

            if (where == "d")
            {
                return dtstart.AddDays(nduration);
            }
            else if (where == "m")
            {
                return dtstart.AddMonths(nduration);
            }
            else if (where == "y")
            {
                return dtstart.AddYears(nduration);
            }
            return dtstart;
        }
        /// <summary>
        /// Sets the global licence fields as a side effect and returns true exactly when the code
        /// decrypts. A decrypted code activates with its embedded tier, and EndDate is not
        /// consulted here. Otherwise the trial window alone picks the tier.
        /// </summary>
        public static bool ValidateLicense(string license)
        {
            bool b;
            LicInfo licinfo = ExtractInfoByLicense(license, out b);
            DateTime now = DateTime.Now;
            if (b)
            {
                Activated = true;
                CurrentTier = licinfo.Tier;
                return true;
            }
            else
            {
                Activated = false;
                DateTime dtTrialStart = GetTrialStartDate();
                // The trial lasts 14 days from the stored start, and the comparison is inclusive,
                // so the exact expiry instant still counts as trial.
                DateTime dtTrialExpired = dtTrialStart.AddDays(14.0);
                TrialExpiredDate = dtTrialExpired;
                if (now <= dtTrialExpired)
                {
                    UsingTrial = true;
                    CurrentTier = Tiers.Developer;
                }
                else
                {
                    UsingTrial = false;
                    CurrentTier = Tiers.Nothing;
                }
                return false;
            }
        }

        /// <summary>
        /// Restores licence state from the stored code; the only thing it may write is the trial
        /// start that GetTrialStartDate creates on first use.
        /// </summary>
        public static void Load()
        {
            string license = GetLicenseCode();
            ValidateLicense(license);
        }
        public static bool IsValidLicense(string license)
        {
            return ValidateLicense(license);
        }

        /// <summary>
        /// A code that doesn't decrypt fails at once, without contacting the service. Otherwise
        /// ValidateLicense updates the global fields and the service request runs. The service
        /// reply then overwrites bSuccess and msg on every path, so local success alone never gives
        /// a successful activation. The code is not saved here; SetLicenseCode does that
        /// separately.
        /// </summary>
        public static void Activate(string licenseCode, out bool bSuccess,out string msg)
        {
            bool b;
            LicInfo licinfo = ExtractInfoByLicense(licenseCode, out b);
            bSuccess = false;
            msg = "error";
            
            if (!b)
            {
                bSuccess = false;
                msg = "Activation failed." + Environment.NewLine + "Invalid Activation Code!";
                return;
            }
            //step 1 : validate locally
            if (b)
            {
                // Its return value is overwritten on every later path; the call matters for the
                // global fields it sets.
                bSuccess = ValidateLicense(licenseCode);
            }

            //step 2 : activate license through the service
            var requestParams = new Dictionary<string, string>
            {
                {"api_key", "test-api-key"},
                {"act", "activate"},
                {"license", licenseCode},
            };

            // An empty reply deserialises to null and a non-JSON reply throws into the empty
            // catch; both end in the network-error branch below.
            string contents = CsWebRequest.GetRequest(requestParams, "", "POST");
            dynamic jsonResult = null;
            try
            {
                jsonResult = Newtonsoft.Json.JsonConvert.DeserializeObject(contents);
            }
            catch { }
            if (jsonResult == null)
            {
                bSuccess = false;
                msg = "Activation failed." + Environment.NewLine + "Please check your internet and try again";
                return;
            }
            string status = jsonResult.status;
            // Any other status, including a missing one, falls through to the generic failure
            // message.
            if (status == "success")
            {
                bSuccess = true;
                msg = "Successfully Activated!";
                return;
            }
            else if (status == "used")
            {
                bSuccess = false;
                msg = "Activation failed. This license was already used." + Environment.NewLine +"To use on this computer, you should deactivate on other computer.";
                return;
            }
            else
            {
                bSuccess = false;
                msg = "Activation failed.Some wrong went.";
            }
        }
        /// <summary>
        /// Opens a TCP connection to a public time server's daytime service on port 13 and reads
        /// the whole reply. The 17 characters from index 7 hold a two-digit-year "YY-MM-DD
        /// HH:MM:SS" value, and prefixing "20" gives ParseExact a four-digit year. With
        /// AssumeUniversal the parsed UTC time is converted to local time and formatted in the
        /// current culture. An empty reply returns an empty string.
        /// </summary>
        public static string GetOnlineDateTime()
        {
            var client = new TcpClient("time.nist.gov", 13);
            string datetime = "";
            using (var streamReader = new StreamReader(client.GetStream())) 
            {
                var response = streamReader.ReadToEnd();
                if(response!="")
                {
                    string utcDateTimeString = response.Substring(7, 17);
                    utcDateTimeString = "20" + utcDateTimeString;
                    var dt = DateTime.ParseExact(utcDateTimeString, "yyyy-MM-dd HH:mm:ss",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.AssumeUniversal);

                    DateTime myDateTime = dt;
                    datetime = myDateTime.ToString();
                }
            }
            return datetime;
        }

        #region EncryptOrDecrypt
        /// <summary>
        /// Offset added to each Base64 byte on top of its position during encoding, and subtracted
        /// again in decoding.
        /// </summary>
        private static readonly int nShift = 15;
        /// <summary>
        /// Hashed with SHA-256 into the 32-byte AES key, so Encrypt and Decrypt must share this
        /// value for codes to round-trip.
        /// </summary>
        private static readonly string SecurityKey = "SECURITY_KEY_PLACEHOLDER";
        /// <summary>
        /// Fixed IV of 16 bytes, the AES block size, shared by Encrypt and Decrypt.
        /// </summary>
        private static readonly byte[] InitVector = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 1, 0, 1, 1, 1, 2, 1 };
        /// <summary>
        /// Value names under RegEdit.RegPathInfo for the stored code and the trial start date.
        /// </summary>
        private static readonly string LicKeyName = "lic";
        private static readonly string TrialStartDate = "trstart";
        
        #region Private members
        //string to num
        private static Dictionary<string, int> dicStrNum = new Dictionary<string, int> {
        { "DJ",0 },{ "HR",1 },{ "DV",2 },{ "SV",3 },{ "AS",4 },{ "BL",5 },{ "RU",6 },{ "PS",7 },{ "WZ",8 },{ "FS",9 },{ "FV",10 },{ "CU",11 },{ "LV",12 },{ "UZ",13 },{ "AG",14 },{ "FY",15 },{ "LN",16 },{ "IL",17 },{ "YZ",18 },{ "LR",19 },{ "FQ",20 },
        { "CH",21 },{ "AF",22 },{ "QW",23 },{ "QY",24 },{ "FX",25 },{ "AB",26 },{ "BT",27 },{ "PQ",28 },{ "HU",29 },{ "CE",30 },{ "MR",31 },{ "HS",32 },{ "WX",33 },{ "KW",34 },{ "HL",35 },{ "OW",36 },{ "RS",37 },{ "PY",38 },{ "JQ",39 },{ "HN",40 },
        { "KM",41 },{ "GQ",42 },{ "SW",43 },{ "LO",44 },{ "DH",45 },{ "DL",46 },{ "IS",47 },{ "FM",48 },{ "EJ",49 },{ "FH",50 },{ "EI",51 },{ "QZ",52 },{ "AJ",53 },{ "UV",54 },{ "AO",55 },{ "HM",56 },{ "EH",57 },{ "OT",58 },{ "CJ",59 },{ "DO",60 },
        { "AX",61 },{ "BV",62 },{ "IN",63 },{ "BC",64 },{ "JR",65 },{ "JU",66 },{ "NZ",67 },{ "EY",68 },{ "EU",69 },{ "FZ",70 },{ "ET",71 },{ "ST",72 },{ "SY",73 },{ "DR",74 },{ "FR",75 },{ "QT",76 },{ "EL",77 },{ "BY",78 },{ "KO",79 },{ "TV",80 },
        { "HO",81 },{ "LT",82 },{ "FT",83 },{ "MU",84 },{ "HJ",85 },{ "DM",86 },{ "OU",87 },{ "MV",88 },{ "EM",89 },{ "TX",90 },{ "HQ",91 },{ "EP",92 },{ "GW",93 },{ "JK",94 },{ "BI",95 },{ "AP",96 },{ "CZ",97 },{ "PR",98 },{ "JO",99 },{ "GK",100 },
        { "DI",101 },{ "BG",102 },{ "OZ",103 },{ "GS",104 },{ "AQ",105 },{ "BX",106 },{ "FO",107 },{ "QV",108 },{ "LU",109 },{ "AH",110 },{ "HT",111 },{ "RV",112 },{ "PX",113 },{ "NR",114 },{ "FL",115 },{ "FK",116 },{ "KV",117 },{ "PZ",118 },{ "BF",119 },{ "DF",120 },
        { "CM",121 },{ "AD",122 },{ "KZ",123 },{ "AY",124 },{ "CG",125 },{ "DE",126 },{ "NO",127 },{ "OQ",128 },{ "QU",129 },{ "JT",130 },{ "MP",131 },{ "AC",132 },{ "EQ",133 },{ "HY",134 },{ "CP",135 },{ "NV",136 },{ "RZ",137 },{ "CT",138 },{ "PT",139 },{ "DN",140 },
        { "NW",141 },{ "TU",142 },{ "KQ",143 },{ "DK",144 },{ "JZ",145 },{ "AE",146 },{ "EW",147 },{ "ES",148 },{ "BD",149 },{ "GV",150 },{ "SX",151 },{ "RX",152 },{ "RW",153 },{ "NU",154 },{ "OS",155 },{ "TY",156 },{ "LQ",157 },{ "BP",158 },{ "MS",159 },{ "JM",160 },
        { "CS",161 },{ "LW",162 },{ "AR",163 },{ "JN",164 },{ "HW",165 },{ "OV",166 },{ "IQ",167 },{ "OP",168 },{ "SU",169 },{ "BO",170 },{ "KR",171 },{ "NX",172 },{ "BU",173 },{ "XZ",174 },{ "VX",175 },{ "IV",176 },{ "JS",177 },{ "CN",178 },{ "VZ",179 },{ "CL",180 },
        { "GT",181 },{ "DQ",182 },{ "JW",183 },{ "EX",184 },{ "KU",185 },{ "CY",186 },{ "QS",187 },{ "MZ",188 },{ "IY",189 },{ "WY",190 },{ "FI",191 },{ "DW",192 },{ "CR",193 },{ "HI",194 },{ "HV",195 },{ "GJ",196 },{ "BN",197 },{ "CD",198 },{ "AK",199 },{ "FP",200 },
        { "DT",201 },{ "RY",202 },{ "JP",203 },{ "ER",204 },{ "NP",205 },{ "GH",206 },{ "DY",207 },{ "GO",208 },{ "FU",209 },{ "MN",210 },{ "NS",211 },{ "CQ",212 },{ "JX",213 },{ "FG",214 },{ "AV",215 },{ "IO",216 },{ "BM",217 },{ "MW",218 },{ "OY",219 },{ "EG",220 },
        { "NY",221 },{ "FJ",222 },{ "GR",223 },{ "RT",224 },{ "TW",225 },{ "BW",226 },{ "IP",227 },{ "BE",228 },{ "EZ",229 },{ "AT",230 },{ "IU",231 },{ "IX",232 },{ "MT",233 },{ "BS",234 },{ "BZ",235 },{ "EO",236 },{ "BH",237 },{ "GL",238 },{ "UY",239 },{ "LS",240 },
        { "VW",241 },{ "JL",242 },{ "JV",243 },{ "CW",244 },{ "HK",245 },{ "DP",246 },{ "AW",247 },{ "AU",248 },{ "KY",249 },{ "NT",250 },{ "GN",251 },{ "HX",252 },{ "CK",253 },{ "MY",254 },{ "CF",255 }
    };
        /// <summary>
        /// Maps each byte value 0..255 to a two-letter token for Encrypt. The string-keyed table
        /// above maps tokens back for Decrypt, and the two must stay exact inverses or decoded
        /// codes come out corrupted.
        /// </summary>
        private static Dictionary<int, string> dicNumStr = new Dictionary<int, string> {
            { 0, "DJ" },{ 1, "HR" },{ 2, "DV" },{ 3, "SV" },{ 4, "AS" },{ 5, "BL" },{ 6, "RU" },{ 7, "PS" },{ 8, "WZ" },{ 9, "FS" },{ 10, "FV" },{ 11, "CU" },{ 12, "LV" },{ 13, "UZ" },{ 14, "AG" },{ 15, "FY" },{ 16, "LN" },{ 17, "IL" },{ 18, "YZ" },{ 19, "LR" },
        { 20, "FQ" },{ 21, "CH" },{ 22, "AF" },{ 23, "QW" },{ 24, "QY" },{ 25, "FX" },{ 26, "AB" },{ 27, "BT" },{ 28, "PQ" },{ 29, "HU" },{ 30, "CE" },{ 31, "MR" },{ 32, "HS" },{ 33, "WX" },{ 34, "KW" },{ 35, "HL" },{ 36, "OW" },{ 37, "RS" },{ 38, "PY" },{ 39, "JQ" },
        { 40, "HN" },{ 41, "KM" },{ 42, "GQ" },{ 43, "SW" },{ 44, "LO" },{ 45, "DH" },{ 46, "DL" },{ 47, "IS" },{ 48, "FM" },{ 49, "EJ" },{ 50, "FH" },{ 51, "EI" },{ 52, "QZ" },{ 53, "AJ" },{ 54, "UV" },{ 55, "AO" },{ 56, "HM" },{ 57, "EH" },{ 58, "OT" },{ 59, "CJ" },
        { 60, "DO" },{ 61, "AX" },{ 62, "BV" },{ 63, "IN" },{ 64, "BC" },{ 65, "JR" },{ 66, "JU" },{ 67, "NZ" },{ 68, "EY" },{ 69, "EU" },{ 70, "FZ" },{ 71, "ET" },{ 72, "ST" },{ 73, "SY" },{ 74, "DR" },{ 75, "FR" },{ 76, "QT" },{ 77, "EL" },{ 78, "BY" },{ 79, "KO" },
        { 80, "TV" },{ 81, "HO" },{ 82, "LT" },{ 83, "FT" },{ 84, "MU" },{ 85, "HJ" },{ 86, "DM" },{ 87, "OU" },{ 88, "MV" },{ 89, "EM" },{ 90, "TX" },{ 91, "HQ" },{ 92, "EP" },{ 93, "GW" },{ 94, "JK" },{ 95, "BI" },{ 96, "AP" },{ 97, "CZ" },{ 98, "PR" },{ 99, "JO" },
        { 100, "GK" },{ 101, "DI" },{ 102, "BG" },{ 103, "OZ" },{ 104, "GS" },{ 105, "AQ" },{ 106, "BX" },{ 107, "FO" },{ 108, "QV" },{ 109, "LU" },{ 110, "AH" },{ 111, "HT" },{ 112, "RV" },{ 113, "PX" },{ 114, "NR" },{ 115, "FL" },{ 116, "FK" },{ 117, "KV" },{ 118, "PZ" },
        { 119, "BF" },{ 120, "DF" },{ 121, "CM" },{ 122, "AD" },{ 123, "KZ" },{ 124, "AY" },{ 125, "CG" },{ 126, "DE" },{ 127, "NO" },{ 128, "OQ" },{ 129, "QU" },{ 130, "JT" },{ 131, "MP" },{ 132, "AC" },{ 133, "EQ" },{ 134, "HY" },{ 135, "CP" },{ 136, "NV" },{ 137, "RZ" },
        { 138, "CT" },{ 139, "PT" },{ 140, "DN" },{ 141, "NW" },{ 142, "TU" },{ 143, "KQ" },{ 144, "DK" },{ 145, "JZ" },{ 146, "AE" },{ 147, "EW" },{ 148, "ES" },{ 149, "BD" },{ 150, "GV" },{ 151, "SX" },{ 152, "RX" },{ 153, "RW" },{ 154, "NU" },{ 155, "OS" },{ 156, "TY" },
        { 157, "LQ" },{ 158, "BP" },{ 159, "MS" },{ 160, "JM" },{ 161, "CS" },{ 162, "LW" },{ 163, "AR" },{ 164, "JN" },{ 165, "HW" },{ 166, "OV" },{ 167, "IQ" },{ 168, "OP" },{ 169, "SU" },{ 170, "BO" },{ 171, "KR" },{ 172, "NX" },{ 173, "BU" },{ 174, "XZ" },{ 175, "VX" },
        { 176, "IV" },{ 177, "JS" },{ 178, "CN" },{ 179, "VZ" },{ 180, "CL" },{ 181, "GT" },{ 182, "DQ" },{ 183, "JW" },{ 184, "EX" },{ 185, "KU" },{ 186, "CY" },{ 187, "QS" },{ 188, "MZ" },{ 189, "IY" },{ 190, "WY" },{ 191, "FI" },{ 192, "DW" },{ 193, "CR" },{ 194, "HI" },
        { 195, "HV" },{ 196, "GJ" },{ 197, "BN" },{ 198, "CD" },{ 199, "AK" },{ 200, "FP" },{ 201, "DT" },{ 202, "RY" },{ 203, "JP" },{ 204, "ER" },{ 205, "NP" },{ 206, "GH" },{ 207, "DY" },{ 208, "GO" },{ 209, "FU" },{ 210, "MN" },{ 211, "NS" },{ 212, "CQ" },{ 213, "JX" },
        { 214, "FG" },{ 215, "AV" },{ 216, "IO" },{ 217, "BM" },{ 218, "MW" },{ 219, "OY" },{ 220, "EG" },{ 221, "NY" },{ 222, "FJ" },{ 223, "GR" },{ 224, "RT" },{ 225, "TW" },{ 226, "BW" },{ 227, "IP" },{ 228, "BE" },{ 229, "EZ" },{ 230, "AT" },{ 231, "IU" },{ 232, "IX" },
        { 233, "MT" },{ 234, "BS" },{ 235, "BZ" },{ 236, "EO" },{ 237, "BH" },{ 238, "GL" },{ 239, "UY" },{ 240, "LS" },{ 241, "VW" },{ 242, "JL" },{ 243, "JV" },{ 244, "CW" },{ 245, "HK" },{ 246, "DP" },{ 247, "AW" },{ 248, "AU" },{ 249, "KY" },{ 250, "NT" },{ 251, "GN" },
        { 252, "HX" },{ 253, "CK" },{ 254, "MY" },{ 255, "CF" }
    };
        #endregion

        /// <summary>
        /// Encrypts the ASCII bytes of the text with AES-CBC and the default PKCS7 padding, then
        /// Base64-encodes the result. Each Base64 character is replaced by a two-letter token, so
        /// the output is twice the Base64 length. Non-ASCII characters become '?' before
        /// encryption, and any exception returns "--Error" with bSuccess false.
        /// </summary>
        public static string Encrypt(string toEncrypt, out bool bSuccess)
        {
            try
            {
                string toEncrypt1 = toEncrypt;
                string key = SecurityKey;
                SHA256 sha256 = SHA256.Create();
                byte[] hash = sha256.ComputeHash(Encoding.ASCII.GetBytes(key));
                byte[] initVectorBytes = InitVector;

                Aes aesAlg = Aes.Create();
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Key = hash;
                aesAlg.IV = initVectorBytes;

                MemoryStream encryptionStream = new MemoryStream();
                ICryptoTransform encryptor = aesAlg.CreateEncryptor();
                CryptoStream encryptor1 = new CryptoStream(encryptionStream, encryptor, CryptoStreamMode.Write);

                byte[] plainTextBytes = Encoding.ASCII.GetBytes(toEncrypt1);
                encryptor1.Write(plainTextBytes, 0, plainTextBytes.Length);
                encryptor1.FlushFinalBlock();

                byte[] encryptedBytes = encryptionStream.ToArray();
                encryptionStream.Close();
                encryptor1.Close();

                string cipherText = Convert.ToBase64String(encryptedBytes, 0, encryptedBytes.Length);

                byte[] cipherBytes = Encoding.ASCII.GetBytes(cipherText);

                string cipherString = "";
                int cur = 0;
                foreach (byte b in cipherBytes)
                {
                    // Each byte is shifted by its position plus nShift and wrapped once past 255:
                    // '+' (43) at position 0 becomes 58, and 'z' (122) at position 130 becomes 267
                    // - 256 = 11.
                    int n = (int)b;
                    n = n + cur + nShift;
                    if (n > 255) n = n - 256;
                    string strpart;
                    dicNumStr.TryGetValue(n, out strpart);
                    cipherString = cipherString + strpart;
                    cur++;
                }
                bSuccess = true;
                return cipherString;
            }
            catch
            {
                bSuccess = false;
                return "--Error";
            }
        }

        /// <summary>
        /// Reverses Encrypt. Each two-letter token maps back to a byte, and the position and nShift
        /// are subtracted, with one wrap below zero. The rebuilt Base64 text is then AES-decrypted.
        /// A trailing odd character is ignored and an unknown token counts as 0. Bad Base64, a
        /// wrong key or bad padding throw into the catch, which returns "--Error" with bSuccess
        /// false.
        /// </summary>
        public static string Decrypt(string cipherString, out bool bSuccess)
        {
            try
            {
                int len = cipherString.Length / 2;
                byte[] cipherBytes = new byte[len];
                for (int i = 0; i < len; i++)
                {
                    string str = cipherString.Substring(i * 2, 2);
                    int n;
                    dicStrNum.TryGetValue(str, out n);
                    // Undoes the encoding shift: 58 at position 0 gives 58 - 0 - 15 = 43,
                    // restoring '+', and 11 at position 130 gives -134 + 256 = 122, restoring 'z'.
                    n = n - i - nShift;
                    if (n < 0) n = n + 256;
                    cipherBytes[i] = (byte)n;
                }
                cipherString = Encoding.ASCII.GetString(cipherBytes);

                string key = SecurityKey;
                SHA256 sha256 = SHA256.Create();
                byte[] hash = sha256.ComputeHash(Encoding.ASCII.GetBytes(key));
                byte[] initVectorBytes = InitVector;
                Aes aesAlg = Aes.Create();
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Key = hash;
                aesAlg.IV = initVectorBytes;

                MemoryStream decryptionStreamBacking = new MemoryStream();
                ICryptoTransform decryptor = aesAlg.CreateDecryptor();
                CryptoStream decryptionStream = new CryptoStream(decryptionStreamBacking, decryptor, CryptoStreamMode.Write);

                string plainText = String.Empty;
                // The finally closes both streams whether or not decryption throws; the outer
                // catch then reports the failure.
                try
                {
                    byte[] cipherTextBytes = Convert.FromBase64String(cipherString);
                    decryptionStream.Write(cipherTextBytes, 0, cipherTextBytes.Length);
                    decryptionStream.FlushFinalBlock();
                    byte[] plainTextBytes = decryptionStreamBacking.ToArray();
                    plainText = Encoding.ASCII.GetString(plainTextBytes, 0, plainTextBytes.Length);

                }
                finally
                {
                    decryptionStreamBacking.Close();
                    decryptionStream.Close();
                }
                bSuccess = true;
                return plainText;
            }
            catch
            {
                bSuccess = false;
                return "--Error";
            }
        }
        #endregion

        /// <summary>
        /// Set to true by ValidateLicense only when the code decrypts; that path leaves UsingTrial
        /// unchanged.
        /// </summary>
        public static bool Activated = false;

        /// <summary>
        /// Stays Nothing until Load or ValidateLicense runs.
        /// </summary>
        public static Tiers CurrentTier = Tiers.Nothing;

        public static bool UsingTrial = false;
        /// <summary>
        /// Built once from localised resources when the class's static fields initialise.
        /// </summary>
        public static string Msg_ActivateErrorOnNetwork = ValneTec.Properties.Resources.Activation_requires_a_valid_in + ValneTec.Properties.Resources.Please_connect_and_try_again + ValneTec.Properties.Resources.If_you_are_connected_to_the_in + ValneTec.Properties.Resources.Does_your_firewall_display_a_p + ValneTec.Properties.Resources.If_so_please_follow_the_instru;
        public static string Msg_ActivateErrorOnService = ValneTec.Properties.Resources.Invalid_License_Code_was_used;
        public static string Msg_TrialCodeAlreadyUsed = ValneTec.Properties.Resources.This_trial_code_was_already_us;
        public static string Msg_InvalidOrExpiredCode = ValneTec.Properties.Resources.This_license_code_is_a_invalid;
        public static string Contact_Email_Address = "support@vendor.example";


    }
}
