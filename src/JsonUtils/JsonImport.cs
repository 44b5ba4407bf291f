/*
 * Turns JSON question data into Chapter objects. LoadQuestionData reads an embedded byte resource,
 * decodes it as UTF-8 text and passes it through Import to the generic Deserialize, which calls
 * Newtonsoft's JsonConvert. Each Chapter holds a list of SectionDetail, and each section can carry
 * a ConsoleDetails with a nested EndState. Serialize goes the other way and leaves out properties
 * whose value is null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace ValneTec.JsonUtils
{
    /// <summary>
    /// Each JsonProperty attribute maps a camelCase JSON key to a property. A key missing from the
    /// JSON leaves its property at the default value: null for strings and lists, 0 for
    /// ChapterCount.
    /// </summary>
    public class Chapter
    {
        [JsonProperty("chapterCount")]
        public int ChapterCount { get; set; }

        [JsonProperty("chapterTitle")]
        public string ChapterTitle { get; set; }

        [JsonProperty("chapterHeading")]
        public string ChapterHeading { get; set; }

        [JsonProperty("chapterCoverHeading")]
        public string ChapterCoverHeading { get; set; }

        [JsonProperty("chapterIntroHtml")]
        public string ChapterIntroHtml { get; set; }

        [JsonProperty("chapterHash")]
        public string ChapterHash { get; set; }

        /// <summary>
        /// This nested list is filled from the array under "sectionDetails". If that key is absent
        /// it stays null, not empty.
        /// </summary>
        [JsonProperty("sectionDetails")]
        public List<SectionDetail> SectionDetails { get; set; }
    }

    public class ConsoleDetails
    {
        [JsonProperty("startTexts")]
        public List<string> StartTexts { get; set; }

        [JsonProperty("endTexts")]
        public List<string> EndTexts { get; set; }

        [JsonProperty("endState")]
        public EndState EndState { get; set; }
    }

    /// <summary>
    /// EndState reuses the keys "startTexts" and "endTexts" from ConsoleDetails but sits one level
    /// deeper, under "endState".
    /// </summary>
    public class EndState
    {
        [JsonProperty("startTexts")]
        public List<string> StartTexts { get; set; }

        [JsonProperty("middleTexts")]
        public List<string> MiddleTexts { get; set; }

        [JsonProperty("endTexts")]
        public List<string> EndTexts { get; set; }
    }

    internal class JsonImport
    {
        public static List<Chapter> LoadQuestionData()
        {
            byte[] utf8Bytes = Properties.Resources.questionData;
            // The bytes become one string before parsing, so the whole resource is held in memory
            // as text.
            String iii = Encoding.UTF8.GetString(utf8Bytes);
            return JsonImport.Import(iii);
        }

        /// <summary>
        /// Deserializes the Json into a List of Chapters
        /// </summary>
        public static List<Chapter> Import(string json)
        {
            // A JSON literal null yields a null list. Malformed JSON makes JsonConvert throw
            // instead of returning a partial list.
            return Deserialize<List<Chapter>>(json);
        }
        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string Serialize<T>(T value)
        {
            // Ignoring nulls drops keys such as an unset "chapterHash" from the output. Reading
            // that output back still gives null, so a round trip keeps the same values.
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            return JsonConvert.SerializeObject(value, settings);
        }
    }

    public class SectionDetail
    {
        [JsonProperty("sectionName")]
        public string SectionName { get; set; }

        [JsonProperty("prevHtml")]
        public string PrevHtml { get; set; }

        [JsonProperty("hintText")]
        public string HintText { get; set; }

        [JsonProperty("exerciseText")]
        public string ExerciseText { get; set; }

        [JsonProperty("consoleDetails")]
        public ConsoleDetails ConsoleDetails { get; set; }

        [JsonProperty("answers")]
        public List<string> Answers { get; set; }

        /// <summary>
        /// A missing "endpoint" key gives false.
        /// </summary>
        [JsonProperty("endpoint")]
        public bool EndPoint { get; set; }

        [JsonProperty("afterendHtml")]
        public string AfterEndHtml { get; set; }
    }
}
