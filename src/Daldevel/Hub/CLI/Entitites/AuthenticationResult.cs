/*
 * Holds the data read from JSON responses during sign-in. AuthenticationResult maps the token
 * response fields. It decodes the claims in its id token on first use and can reduce itself to a
 * LucidTokens pair. DeviceAuthenticationResult maps the response that starts device sign-in: a
 * device code, a user code and a verification address, along with timing values.
 */
using Daldevel.Hub.Interoperability.Entities.Authentication;

using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

using Newtonsoft.Json;

namespace Daldevel.Hub.CLI.Entitites
{
    public class AuthenticationResult
    {
        /// <summary>
        /// Claim cache, set on the first UserData read and reused afterwards.
        /// </summary>
        private Dictionary<string, string> userData;

        /// <summary>
        /// The setters are internal, but Newtonsoft still fills properties marked with JsonProperty
        /// during deserialization.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; internal set; }

        [JsonProperty("error")]
        public string Error { get; internal set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; internal set; }

        [JsonProperty("id_token")]
        public string IDToken { get; internal set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; internal set; }

        [JsonProperty("scope")]
        public string Scope { get; internal set; }

        /// <summary>
        /// True whenever the error field is absent or empty, whatever the token fields contain.
        /// </summary>
        public bool Success => String.IsNullOrEmpty(Error);

        [JsonProperty("token_type")]
        public string TokenType { get; internal set; }

        public Dictionary<string, string> UserData
        {
            get
            {
                // The id token is decoded only on the first access. Later calls return the cached
                // dictionary, even if IDToken changes.
                if (userData == null)
                {
                    SetUserDataFromIDToken();
                }

                return userData;
            }
        }

        private void SetUserDataFromIDToken()
        {
            // Only parses the id token without validating the signature; a malformed token throws
            // here.
            var jwtToken = new JwtSecurityTokenHandler().ReadJwtToken(IDToken);

            // Each claim value is turned into text with ToString. Under the case-insensitive
            // comparer, two claims that differ only in case, such as sub and SUB, make
            // ToDictionary throw.
            userData = jwtToken.Payload.ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value.ToString(), StringComparer.InvariantCultureIgnoreCase);
        }

        public LucidTokens ToLucidTokens()
        {
            // Only the access and refresh tokens are carried over; the id token, scope and expiry
            // are dropped.
            return new LucidTokens { AccessToken = AccessToken, RefreshToken = RefreshToken };
        }
    }

    public class DeviceAuthenticationResult
    {
        [JsonProperty("device_code")]
        public string DeviceCode { get; set; }

        /// <summary>
        /// The converter reads the number as seconds since the Unix epoch and turns it into a
        /// DateTimeOffset.
        /// </summary>
        [JsonProperty("expires_in")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.UnixDateTimeConverter))]
        public DateTimeOffset ExpiresIn { get; set; }

        [JsonProperty("interval")]
        public int Interval { get; set; }

        [JsonProperty("user_code")]
        public string UserCode { get; set; }

        [JsonProperty("verification_uri")]
        public string VerificationURI { get; set; }
    }
}
