// Stand-in for the version service (https://www.license-backend.example/php/version.php, called by
// CsWebRequest.GetProductVersion with product=<name>). It answers {"ver":"<version>"} with the
// version its own file (data/version.txt, lines "product=version", read on every request) offers
// for that product, and a status without "ver" when the file offers none.
using System;
using System.Collections.Specialized;
using System.IO;

namespace Servers
{
    static class VersionService
    {
        public static string Answer(NameValueCollection form, string versionFile)
        {
            string product = form["product"] ?? "";
            if (File.Exists(versionFile))
            {
                foreach (string raw in File.ReadAllLines(versionFile))
                {
                    string line = raw.Trim();
                    if (line == "" || line.StartsWith("#")) continue;
                    int eq = line.IndexOf('=');
                    if (eq < 0) continue;
                    if (string.Equals(line.Substring(0, eq).Trim(), product, StringComparison.OrdinalIgnoreCase))
                        return "{\"ver\":\"" + line.Substring(eq + 1).Trim() + "\"}";
                }
            }
            return "{\"status\":\"noversion\"}";
        }
    }
}
