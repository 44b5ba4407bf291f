using Newtonsoft.Json;
using System.Collections.Generic;

namespace ValneTec.Utils
{
    /// <summary>
    /// The answer of GitHub's repository search (Github.Search).
    /// </summary>
    public class SearchResult
    {
        [JsonProperty("total_count")]
        public int Total_Count { get; set; }

        [JsonProperty("items")]
        public List<GitItem> Items { get; set; }
    }

    /// <summary>
    /// One repository of a search result.
    /// </summary>
    public class GitItem
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("full_name")]
        public string Full_Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Ends in the template "{+path}", which the caller fills with the path to list.
        /// </summary>
        [JsonProperty("contents_url")]
        public string Contents_Url { get; set; }
    }
}
