// Stand-in for the GitHub API (https://api.github.com, called by Utils/Github.cs and FrmGithub): it
// answers the repository search (/search/repositories?q=&page=&per_page=), the contents listing
// (/repos/<owner>/<repo>/contents/<path>) and the file download (the entries' download_url) from a
// local folder of sample repositories, in the JSON shape GitHub uses and the add-in deserializes
// (SearchResult/GitItem, Content, FileContent). The folder: github/repos.json lists the repositories,
// github/repos/<owner>/<repo>/ holds their files.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servers
{
    class GithubApi
    {
        private readonly string githubDir;
        private readonly string baseUrl;

        public GithubApi(string githubDir, string baseUrl)
        {
            this.githubDir = githubDir;
            this.baseUrl = baseUrl;
        }

        public bool Answer(string method, string path, NameValueCollection query, out int status, out string body, out string contentType)
        {
            status = 200;
            body = null;
            contentType = "application/json; charset=utf-8";
            path = Uri.UnescapeDataString(path);

            if (method != "GET") return false;

            if (path == "/search/repositories")
            {
                body = Search(query["q"] ?? "", ToInt(query["page"], 1), ToInt(query["per_page"], 30));
                return true;
            }

            string[] parts = path.Trim('/').Split('/');
            if (parts.Length >= 4 && parts[0] == "repos" && parts[3] == "contents")
            {
                // As on GitHub, the template "{+path}" that ends a search item's contents_url must be
                // expanded by the caller; sent as it is, it names no file and is answered 404.
                string sub = string.Join("/", parts.Skip(4));
                body = Contents(parts[1], parts[2], sub);
                if (body == null) { status = 404; body = "{\"message\":\"Not Found\"}"; }
                return true;
            }
            if (parts.Length >= 4 && parts[0] == "raw")
            {
                string file = RepoPath(parts[1], parts[2], string.Join("/", parts.Skip(3)));
                if (file == null || !File.Exists(file)) { status = 404; body = "404: Not Found"; }
                else body = File.ReadAllText(file);
                contentType = "text/plain; charset=utf-8";
                return true;
            }
            return false;
        }

        private string Search(string q, int page, int perPage)
        {
            // Keywords are separated by spaces (or "+"); qualifiers such as "language:vba" are ignored.
            string[] terms = q.Split(new[] { ' ', '+' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(t => !t.Contains(":")).Select(t => t.ToLowerInvariant()).ToArray();

            List<JObject> matches = new List<JObject>();
            foreach (JObject repo in ReadRepos())
            {
                string fullName = (string)repo["full_name"] ?? "";
                string text = (fullName + " " + (string)repo["description"]).ToLowerInvariant();
                // Unlike GitHub, this stub matches only substrings of full_name and description
                // and keeps the index file's order with no ranking. An empty query, or one made
                // only of qualifiers, matches nothing here, while GitHub returns results for a
                // qualifier-only query and rejects a missing q with an error.
                if (terms.Length > 0 && terms.All(t => text.Contains(t)))
                    matches.Add(Item(repo, fullName));
            }

            if (page < 1) page = 1;
            // GitHub caps per_page at 100; this stub takes any positive size as given.
            if (perPage < 1) perPage = 30;
            JObject result = new JObject
            {
                ["total_count"] = matches.Count,
                ["incomplete_results"] = false,
                ["items"] = new JArray(matches.Skip((page - 1) * perPage).Take(perPage)),
            };
            return result.ToString(Formatting.None);
        }

        private JObject Item(JObject repo, string fullName)
        {
            string[] ownerAndName = fullName.Split('/');
            string api = baseUrl + "/repos/" + fullName;
            return new JObject
            {
                ["id"] = repo["id"],
                ["name"] = ownerAndName.Last(),
                ["full_name"] = fullName,
                ["owner"] = new JObject { ["login"] = ownerAndName.First() },
                ["private"] = false,
                ["html_url"] = baseUrl + "/" + fullName,
                ["description"] = repo["description"],
                ["url"] = api,
                ["contents_url"] = api + "/contents/{+path}",
            };
        }

        private IEnumerable<JObject> ReadRepos()
        {
            string index = Path.Combine(githubDir, "repos.json");
            if (!File.Exists(index)) return new JObject[0];
            return JArray.Parse(File.ReadAllText(index)).OfType<JObject>();
        }

        /// <summary>
        /// A folder gives the array of its entries (folders and files, by name), a file gives the
        /// file object with its text in base64, as GitHub does; null when there is no such path.
        /// </summary>
        private string Contents(string owner, string repo, string sub)
        {
            string full = RepoPath(owner, repo, sub);
            if (full == null) return null;
            if (Directory.Exists(full))
            {
                JArray entries = new JArray();
                foreach (string entry in Directory.GetFileSystemEntries(full).OrderBy(e => Path.GetFileName(e), StringComparer.Ordinal))
                {
                    string entryPath = (sub == "" ? "" : sub.TrimEnd('/') + "/") + Path.GetFileName(entry);
                    entries.Add(Entry(owner, repo, entryPath, entry));
                }
                return entries.ToString(Formatting.None);
            }
            if (File.Exists(full))
            {
                JObject file = Entry(owner, repo, sub, full);
                // The base64 text is one unbroken line here, whereas GitHub breaks a file's
                // content into lines separated by newlines.
                file["content"] = Convert.ToBase64String(File.ReadAllBytes(full));
                file["encoding"] = "base64";
                return file.ToString(Formatting.None);
            }
            return null;
        }

        private JObject Entry(string owner, string repo, string entryPath, string full)
        {
            bool isDir = Directory.Exists(full);
            // A folder's sha here is a SHA-1 of a made-up text, not the git tree hash GitHub
            // reports. A file's sha is git's blob hash of "blob <size>\0" plus the bytes, as on
            // GitHub.
            string sha = isDir ? Sha1(Encoding.UTF8.GetBytes("tree " + owner + "/" + repo + "/" + entryPath)) : BlobSha(File.ReadAllBytes(full));
            string self = baseUrl + "/repos/" + owner + "/" + repo + "/contents/" + entryPath;
            string git = baseUrl + "/repos/" + owner + "/" + repo + "/git/" + (isDir ? "trees/" : "blobs/") + sha;
            // The branch is always main here, while GitHub uses the repository's default branch.
            // The ref query parameter is never read.
            string html = baseUrl + "/" + owner + "/" + repo + (isDir ? "/tree/main/" : "/blob/main/") + entryPath;
            return new JObject
            {
                ["name"] = Path.GetFileName(full),
                ["path"] = entryPath,
                ["sha"] = sha,
                ["size"] = isDir ? 0 : new FileInfo(full).Length,
                ["url"] = self,
                ["html_url"] = html,
                ["git_url"] = git,
                ["download_url"] = isDir ? null : baseUrl + "/raw/" + owner + "/" + repo + "/" + entryPath,
                ["type"] = isDir ? "dir" : "file",
                ["_links"] = new JObject { ["self"] = self, ["git"] = git, ["html"] = html },
            };
        }

        /// <summary>
        /// The file or folder of a repository, or null when the path would leave the repository.
        /// </summary>
        private string RepoPath(string owner, string repo, string sub)
        {
            string root = Path.GetFullPath(Path.Combine(githubDir, "repos", owner, repo));
            string full = Path.GetFullPath(Path.Combine(root, sub));
            if (!full.StartsWith(root, StringComparison.Ordinal)) return null;
            if (!Directory.Exists(root)) return null;
            return full;
        }

        private static string BlobSha(byte[] content)
        {
            byte[] head = Encoding.ASCII.GetBytes("blob " + content.Length + "\0");
            return Sha1(head.Concat(content).ToArray());
        }

        private static string Sha1(byte[] data)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return string.Concat(sha1.ComputeHash(data).Select(b => b.ToString("x2")));
            }
        }

        private static int ToInt(string s, int defaultValue)
        {
            int n;
            return int.TryParse(s, out n) ? n : defaultValue;
        }
    }
}
