using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ValneTec.Utils
{
    /// <summary>
    /// Provides methods to make HTTP(S) requests and handle responses.
    /// </summary>
    class CsWebRequest
    {
        static string ValneTec_Backend_API_URL => RegEdit.GetValue(RegEdit.LicenseServiceURL, $"https://www.license-backend.example/php/license.php");
        static string ValneTec_Version_API_URL => RegEdit.GetValue(RegEdit.VersionServiceURL, $"https://www.license-backend.example/php/version.php");

        /// <summary>
        /// Sends an HTTP request to the specified URL with the provided parameters and returns the response as a string.
        /// </summary>
        /// <param name="dicParam">A dictionary containing the key-value pairs of the parameters to be sent with the request.</param>
        /// <param name="strUrl">The URL to send the request to. If not specified, a default URL is used.</param>
        /// <param name="method">The HTTP method to use for the request (e.g., "POST", "GET"). Defaults to "POST" if not specified.</param>
        /// <returns>The response from the server as a string.</returns>
        public static string GetRequest(Dictionary<string /*variable name*/, string /*variable value*/> dicParam, string strUrl = "", string method = "POST")
        {
            // Pairs are joined in dictionary order as key=value with "&" between, and keys and
            // values go into the body exactly as given. For example, {product: X, a: b} becomes
            // "product=X&a=b", and an empty dictionary sends an empty body.
            string param = "";

            foreach (KeyValuePair<string /*variable name*/, string /*variable value*/> pair in dicParam)
            {
                string tempItem = pair.Key + "=" + pair.Value;

                param += param == "" ? tempItem : "&" + tempItem;
            }

            // An empty strUrl sends the request to the license backend URL.
            return GetResponse(param, strUrl, method);
        }

        /// <summary>
        /// Retrieves a response from a server using the specified parameters and deserializes the response JSON string into an object of type T.
        /// </summary>
        /// <typeparam name="T">The type to deserialize the response JSON string into.</typeparam>
        /// <param name="dicParam">A dictionary of parameters to be included in the request as key-value pairs.</param>
        /// <param name="strUrl">The URL of the server to send the request to.</param>
        /// <param name="method">The HTTP method to use for the request (default is POST).</param>
        /// <returns>An object of type T representing the deserialized response from the server.</returns>
        private static T GetResponseWithJson<T>(Dictionary<string /*variable name*/, string /*variable value*/> dicParam, string strUrl = "", string method = "POST")
        {
            // Failures never surface as exceptions here. GetResponse turns them into a JSON status
            // reply, which T must be able to hold.
            string strJson = GetRequest(dicParam, strUrl, method);

            T dict = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(strJson);

            return dict;
        }

        /// <summary>
        /// This always returns JSON text and never throws. A failed request or an empty body
        /// becomes {"status":"invalidnetwork"}, so callers check the status field rather than
        /// catching.
        /// </summary>
        private static string GetResponse(string param, string strUrl = "", string method = "POST")
        {
            string result = "";

            try
            {
                var strPatch = strUrl == "" ? ValneTec_Backend_API_URL : strUrl;

                // These settings are process-wide on ServicePointManager, so they also apply to
                // every later connection the add-in makes.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strPatch);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.Method = method;
                string jsonPara = param;
                byte[] bs = Encoding.UTF8.GetBytes(jsonPara);
                // The length is the UTF-8 byte count, not the character count; "é" counts as 2. It
                // must be set before GetRequestStream opens the body.
                httpWebRequest.ContentLength = bs.Length;
                using (Stream reqStream = httpWebRequest.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                }

                WebResponse wbResponse = httpWebRequest.GetResponse();
                using (Stream respStream = wbResponse.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(respStream, System.Text.Encoding.UTF8);
                    result = sr.ReadToEnd();
                    sr.Close();
                }

                // An empty reply is reported the same way as a network failure, so callers see one
                // status for both.
                if (result == "")
                {
                    result = "{\"status\":\"invalidnetwork\"}";
                }
                wbResponse.Close();

            }
            catch
            {
                result = "{\"status\":\"invalidnetwork\"}";
            }

            return result;
        }

        /// <summary>
        /// Writes a nested dictionary as JSON text. String values are quoted, and any other value
        /// is treated as another dictionary and written recursively. For example, {a:"1",
        /// b:{c:"2"}} gives {"a" : "1", "b" : {"c" : "2"}}, and an empty dictionary gives "{}".
        /// </summary>
        private static string MyDictionaryToJson(dynamic dict)
        {
            string json = "{";
            bool isFirst = true;

            foreach (dynamic entry in dict)
            {
                string item = "";
                string key = entry.Key;
                object value = entry.Value;

                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    json += ", ";
                }

                if (value.GetType() == typeof(string))
                {
                    item = string.Format("\"{0}\" : \"{1}\"", key, value);
                }
                else
                {
                    item = string.Format("\"{0}\" : {1}", key, MyDictionaryToJson(value));
                }

                json += item;
            }

            json += "}";
            return json;
        }

        /// <summary>
        /// Make PUT request to the specified URL with the provided data parameters.
        /// </summary>
        /// <param name="dicParam">Dictionary containing key-value pairs of data parameters.</param>
        /// <param name="strUrl">URL where the request will be made.</param>
        private static void PutRequest(Dictionary<string /*variable name*/, string /*variable value*/> dicParam, string strUrl = "")
        {
            string param = "";
            foreach (KeyValuePair<string /*variable name*/, string /*variable value*/> pair in dicParam)
            {
                string tempItem = pair.Key + "=" + pair.Value;

                param += param == "" ? tempItem : "&" + tempItem;
            }

            // The reply is discarded, and GetResponse swallows errors, so the caller cannot tell
            // whether the PUT succeeded.
            GetResponse(param, strUrl, "PUT");
        }

        /// <summary>
        /// Make HTTP PUT request to a specified URL with a Dictionary of parameters.
        /// </summary>
        /// <typeparam name="T">The type of object expected</typeparam>
        /// <param name="dicParam">The Dictionary of parameters</param>
        /// <param name="strUrl">The URL to make the PUT request to</param>
        private static void PutRequestWithJson<T>(Dictionary<string /*variable name*/, string /*variable value*/> dicParam, string strUrl = "")
        {
            PutRequest(dicParam, strUrl);
        }

        /// <summary>
        /// Get the current version of the specified product.
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <returns>The most recent version number as a string.</returns>
        public static string GetProductVersion(string product)
        {
            // The default is kept when the request, the parse or the read of "ver" fails.
            // The error goes to the console and is not rethrown.
            var ver = "1.0.0.0";

            // The method try-catch block can handle timeout exception
            try
            {
                var dicBody = new Dictionary<string /*variable name*/, string /*variable value*/>()
                { { "product", product } };

                var result = GetRequest(dicBody, ValneTec_Version_API_URL, "POST");

                dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(result);
                ver = (string)json["ver"] ?? ver;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ver;
        }
    }
}
