/*
 * Holds the token state that OAuthCache keeps for each login key. LogIn creates it with only
 * LoginInfo and IsFake set, and UpdateAuthInfo fills in the token fields later.
 */
using Newtonsoft.Json;
using System;

namespace HR.Rest.Core.Security.OAuth
{
    public class AuthInfo
    {
        public string AccessToken { get; set; }

        public RefreshToken RefreshTokenInfo { get; set; }

        public DateTime AccessTokenIssuedDate { get; set; }

        public DateTime AccessTokenExpiredDate { get; set; }

        public DateTime AccessTokenLastRequestDate { get; set; }

        public LoginInfo LoginInfo { get; set; }

        /// <summary>
        /// Json.NET leaves this flag out of serialized output.
        /// </summary>
        [JsonIgnore]
        public bool IsFake { get; set; }
    }
}
