/*
 * Holds refresh-token data. OAuthCache stores it on AuthInfo.RefreshTokenInfo and finds a login by
 * its Id.
 */
using System;

namespace HR.Rest.Core.Security.OAuth
{
    public class RefreshToken
    {
        public string Id { get; set; }

        public string Subject { get; set; }

        public string ClientId { get; set; }

        public DateTime IssuedUtc { get; set; }

        public DateTime ExpiresUtc { get; set; }

        public string ProtectedTicket { get; set; }
    }
}
