// Stand-in for the servers the add-in calls and that can't be reached here: one small HTTP server on
// 127.0.0.1 that answers the licence service (always refuses), the version service and the GitHub
// API at the paths the add-in requests. The add-in is pointed at it through its settings store
// (RegEdit values LicenseServiceURL, VersionServiceURL and GithubAPIURL).
//
//   mono Servers.exe [--port 8765] [--data <folder>]
//
// The data folder (default: "data" beside the program) holds version.txt and github/.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Servers
{
    class Program
    {
        static int Main(string[] args)
        {
            int port = 8765;
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") dataDir = Path.GetFullPath(args[i + 1]);
            }

            string baseUrl = "http://127.0.0.1:" + port;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            Console.WriteLine("listening on " + baseUrl + "/ (data: " + dataDir + ")");

            GithubApi github = new GithubApi(Path.Combine(dataDir, "github"), baseUrl);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                int status = 200;
                string body;
                string contentType = "application/json; charset=utf-8";
                try
                {
                    string path = request.Url.AbsolutePath;
                    if (path == "/php/license.php")
                    {
                        body = LicenceService.Answer(ReadForm(request));
                    }
                    else if (path == "/php/version.php")
                    {
                        body = VersionService.Answer(ReadForm(request), Path.Combine(dataDir, "version.txt"));
                    }
                    else if (!github.Answer(request.HttpMethod, path, request.QueryString, out status, out body, out contentType))
                    {
                        status = 404;
                        body = "{\"message\":\"Not Found\"}";
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    body = "{\"message\":\"" + ex.Message.Replace("\"", "'") + "\"}";
                    contentType = "application/json; charset=utf-8";
                }

                Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The add-in posts its parameters as key=value pairs joined by "&" (CsWebRequest.GetRequest).
        /// </summary>
        static NameValueCollection ReadForm(HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
        }
    }
}
