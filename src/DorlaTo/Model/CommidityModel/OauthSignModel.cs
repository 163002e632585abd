/*
 * Carries the parameters of an OAuth 1.0-style signed request: consumer credentials, nonce,
 * timestamp, signature method and version, callback, scope, verifier, token and secret, the target
 * ApiUrl and HttpMethod, and the computed Signature. It only stores these values.
 */
using System;

namespace DorlaTo.Model.CommidityModel
{
    public class OauthSignModel
    {
        public string ConsumerKey { set; get; }
        public string ConsumerSecret { set; get; }
        public string Nonce { set; get; }
        public string SignatureMethod { set; get; }
        public string Timestamp { set; get; }
        public string Version { set; get; }

        public string Callback { set; get; }

        public string Scope { set; get; }

        public string ApiUrl { set; get; }

        public string Verifier { set; get; }

        public string Token { set; get; }

        public string Secret { set; get; }

        public string Signature { set; get; }

        public httpMethod HttpMethod { set; get; }
    }
}
