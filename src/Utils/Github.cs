/*
 * Fetches text over HTTP from a configurable API base address and maps JSON replies onto small
 * Newtonsoft-attributed classes. Search builds a repository-search URL and calls
 * GetResponseString. GetResponseString awaits GetResponse, reads the whole body into a string and
 * closes the response. GetResponse changes process-wide ServicePointManager settings on every
 * call, so the change also reaches other HttpWebRequest traffic in the process. Links, Content,
 * FileContent and GitLicense only describe JSON shapes with snake_case keys. Filling them from a
 * reply string is done outside these methods.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace ValneTec.Utils
{
    public class Links
    {
        [JsonProperty("self")]
        public string Self { get; set; }

        [JsonProperty("git")]
        public string Git { get; set; }

        [JsonProperty("html")]
        public string Html { get; set; }
    }

    public class Content
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        [JsonProperty("sha")]
        public string Sha { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("html_url")]
        public string Html_Url { get; set; }

        [JsonProperty("git_url")]
        public string Git_Url { get; set; }

        [JsonProperty("download_url")]
        public string Download_Url { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Nested object under "_links", holding the self, git and html addresses of the entry.
        /// </summary>
        [JsonProperty("_links")]
        public Links _links { get; set; }
    }

    public class FileContent
    {
        [JsonProperty("sha")]
        public string Sha { get; set; }

        [JsonProperty("node_id")]
        public string Node_Id { get; set; }

        [JsonProperty("size")]
        public int Size { get; set; }

        /// <summary>
        /// The class keeps Content exactly as received. The "encoding" value says how it is
        /// encoded, and nothing here decodes it.
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }

        [JsonProperty("encoding")]
        public string Encoding { get; set; }
    }

    public class Github
    {
        /// <summary>
        /// Because the property is expression-bodied, RegEdit.GetValue runs again on every access.
        /// URL_Search builds on it, so a changed base address applies to the next search.
        /// </summary>
        public static string APIURL => RegEdit.GetValue(RegEdit.GithubAPIURL, "https://api.github.com");
        private static string URL_Search => APIURL + "/search/repositories";
        public static async Task<WebResponse> GetResponse(string url)
        {
            // These ServicePointManager values are static and affect every later request in the
            // process. They are set before WebRequest.Create so this request picks them up.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json;charset=utf-8";
            request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/72.0.3626.121 Safari/537.36";
            // GetResponseAsync throws a WebException for error status codes, such as a rate-limit
            // reply, so callers get an exception instead of an error body. The returned response
            // must be closed by the caller.
            WebResponse response = await request.GetResponseAsync();
            return response;
        }
        public static async Task<String> GetResponseString(string url)
        {
            WebResponse response = await GetResponse(url);
            Stream stream = response.GetResponseStream();
            StreamReader streamReader = new StreamReader(stream);
            // ReadToEnd buffers the full body. StreamReader decodes it as UTF-8 unless a byte
            // order mark says otherwise.
            string result = streamReader.ReadToEnd();
            // The connection is free for the next request only once the response is closed.
            response.Close();
            return result;
        }

        /// <summary>
        /// Searches Github Repositories
        /// </summary>
        ///<param name="q">The search keywords, as well as any qualifiers.</param>
        ///<param name="page">if there are multiple pages of results</param>
        ///<param name="per_page">The number of results per page (max 100)</param>
        /// <returns>a string in JSON format</returns>
        public static async Task<string> Search(string q, int page, int per_page)
        {
            // For Search("excel", 2, 30) the URL is APIURL +
            // "/search/repositories?q=excel&page=2&per_page=30". q is inserted as given, so
            // qualifiers inside it appear verbatim.
            var url = $"{URL_Search}?q={q}&page={page}&per_page={per_page}";

            // The raw JSON text is returned unparsed, and the caller chooses the type to
            // deserialize it into.
            var strResponse = await GetResponseString(url);

            return strResponse;
        }
    }


    public class GitLicense
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("spdx_id")]
        public string Npdx_Id { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("node_id")]
        public string Node_Id { get; set; }
    }
}
