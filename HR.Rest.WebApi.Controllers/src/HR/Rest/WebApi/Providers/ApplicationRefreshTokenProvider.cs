/*
 * OWIN token provider with two halves that meet only through OAuthCache. CreateAsync stores a new
 * token's record and hands the client the raw id, and ReceiveAsync hashes the incoming id to find
 * that record and restore its ticket. Hash.GetHash must return the same output for the same input,
 * or lookups never match.
 */
using System;
using System.Threading.Tasks;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security.OAuth;
using Microsoft.Owin.Security.Infrastructure;

namespace HR.Rest.WebApi.Providers
{
    /// <summary>
    /// Issues refresh tokens: the client gets a random id, the session in OAuthCache keeps only
    /// its hash with the protected ticket, which GrantRefreshToken checks.
    /// </summary>
    public class ApplicationRefreshTokenProvider : IAuthenticationTokenProvider
    {
        private static readonly TimeSpan RefreshTokenLifeTime = TimeSpan.FromDays(1);

        public Task CreateAsync(AuthenticationTokenCreateContext context)
        {
            // The ticket must carry username, as:client_id and company, or the indexer throws
            // KeyNotFoundException. The company value must be integer text for Convert.ToInt32.
            var properties = context.Ticket.Properties.Dictionary;
            // The "n" format yields 32 hex digits with no hyphens.
            var refreshTokenId = Guid.NewGuid().ToString("n");
            var issued = DateTime.UtcNow;

            // These times are set before SerializeTicket below, so the stored ticket itself
            // expires one day after it is issued.
            context.Ticket.Properties.IssuedUtc = issued;
            context.Ticket.Properties.ExpiresUtc = issued.Add(RefreshTokenLifeTime);

            var token = new RefreshToken
            {
                Id = Hash.GetHash(refreshTokenId),
                Subject = properties["username"],
                ClientId = properties["as:client_id"],
                IssuedUtc = issued,
                ExpiresUtc = issued.Add(RefreshTokenLifeTime),
                ProtectedTicket = context.SerializeTicket()
            };

            OAuthCache.Instance.UpdateAuthInfo(new LoginInfo
            {
                UserName = properties["username"],
                CompanyId = Convert.ToInt32(properties["company"])
            }, token);

            context.SetToken(refreshTokenId);
            return Task.FromResult<object>(null);
        }

        public Task ReceiveAsync(AuthenticationTokenReceiveContext context)
        {
            // A null token is hashed as the empty string. When no record matches, the context is
            // left without a ticket, so no token is issued from it.
            var authInfo = OAuthCache.Instance.GetAuthInfoByRefreshToken(Hash.GetHash(context.Token ?? string.Empty));
            if (authInfo != null)
                context.DeserializeTicket(authInfo.RefreshTokenInfo.ProtectedTicket);

            return Task.FromResult<object>(null);
        }
    }
}
