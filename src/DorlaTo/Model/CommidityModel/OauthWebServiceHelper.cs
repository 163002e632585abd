/*
 * Builds OAuth 1.0 signed request urls. A caller fills the model's nonce and timestamp from
 * NonceCreate and TimestampCreate, stores the result of SignatureCreateEx in the model, and then
 * calls UrlCreateEx with the same step. Both methods take their parameter list from Parameters and
 * their encoding and ordering from Query. This means the url carries exactly the parameters that
 * were signed, plus the signature itself. If the model changes between the two calls, the url no
 * longer matches its signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// The step of the OAuth 1.0 exchange a signed request belongs to.
    /// </summary>
    public enum apiType
    {
        /// <summary>
        /// Parameters treats every step other than requestToken, including authorize and
        /// getStepEcho, as a step that sends oauth_token.
        /// </summary>
        requestToken,
        authorize,
        accessToken,
        getStepEcho,

        RequestToken = requestToken,
        Authorize = authorize,
        AccessToken = accessToken
    }

    /// <summary>
    /// Builds OAuth 1.0 (HMAC-SHA1) signed request urls from an OauthSignModel.
    /// </summary>
    public static class OauthWebServiceHelper
    {
        private static readonly Random _random = new Random();

        public static string NonceCreate()
        {
            // The lock serialises calls because Random is not thread-safe. The upper bound is
            // exclusive, so values run from 123400 to 9999998, six or seven digits.
            lock (_random)
                return _random.Next(123400, 9999999).ToString();
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static string TimestampCreate()
        {
            // The cast to long drops the fractional seconds.
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        /// <summary>
        /// HMAC-SHA1 over METHOD&amp;url&amp;sorted parameters, keyed with consumer secret &amp; token secret.
        /// </summary>
        public static string SignatureCreateEx(OauthSignModel model, apiType type)
        {
            // The sorted query is encoded a second time as a whole, so "a=b&c=d" enters the base
            // string as "a%3Db%26c%3Dd".
            string baseString = string.Format("{0}&{1}&{2}", model.HttpMethod.ToString().ToUpper(),
                Encode(model.ApiUrl), Encode(Query(Parameters(model, type))));
            // The key is the two encoded secrets joined by '&'.
            string key = string.Format("{0}&{1}", Encode(model.ConsumerSecret), Encode(model.Secret));
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(key)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(baseString)));
        }

        /// <summary>
        /// ApiUrl with the step's parameters and the model's signature.
        /// </summary>
        public static string UrlCreateEx(OauthSignModel model, apiType type)
        {
            List<KeyValuePair<string, string>> parameters = Parameters(model, type);
            // The signature is added only after signing, so it is not part of the base string.
            // Query then sorts it in among the other parameters.
            parameters.Add(new KeyValuePair<string, string>("oauth_signature", model.Signature));
            return model.ApiUrl + "?" + Query(parameters);
        }

        private static List<KeyValuePair<string, string>> Parameters(OauthSignModel model, apiType type)
        {
            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("oauth_consumer_key", model.ConsumerKey),
                new KeyValuePair<string, string>("oauth_nonce", model.Nonce),
                new KeyValuePair<string, string>("oauth_signature_method", model.SignatureMethod),
                new KeyValuePair<string, string>("oauth_timestamp", model.Timestamp),
                new KeyValuePair<string, string>("oauth_version", model.Version)
            };
            // The request-token step sends oauth_callback and scope. The later steps send
            // oauth_token, and the access-token step also sends oauth_verifier.
            if (type == apiType.requestToken)
            {
                parameters.Add(new KeyValuePair<string, string>("oauth_callback", model.Callback));
                parameters.Add(new KeyValuePair<string, string>("scope", model.Scope));
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>("oauth_token", model.Token));
                if (type == apiType.accessToken)
                    parameters.Add(new KeyValuePair<string, string>("oauth_verifier", model.Verifier));
            }
            return parameters;
        }

        private static string Query(IEnumerable<KeyValuePair<string, string>> parameters)
        {
            // Keys and values are encoded before sorting, so the order follows the encoded form.
            // Keys are compared ordinally, and equal keys are ordered by value.
            return string.Join("&", parameters
                .Select(p => new KeyValuePair<string, string>(Encode(p.Key), Encode(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// RFC 3986 percent-encoding of the UTF-8 bytes (A-Z a-z 0-9 - . _ ~ stay).
        /// </summary>
        private static string Encode(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                // Bytes of a multi-byte UTF-8 character are 0x80 or above and never fall in the
                // kept ranges, so "é" becomes "%C3%A9". A space becomes "%20", and null is encoded
                // as an empty string.
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    sb.Append(c);
                else
                    sb.AppendFormat("%{0:X2}", b);
            }
            return sb.ToString();
        }
    }
}
