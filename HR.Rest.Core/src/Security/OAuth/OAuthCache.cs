/*
 * Keeps an in-process, process-wide store of active logins, keyed by LoginInfo.Key, in a static
 * ConcurrentDictionary behind a singleton. LogIn and CheckLogin take a shared lock, ask the SSO
 * service through SsoApiAuthentication, and store an entry only when the service reports success.
 * Lookups by access token, refresh-token id or the current request's bearer header scan every
 * stored value. UpdateAuthInfo changes the stored AuthInfo in place. It does nothing unless LogIn
 * or CheckLogin has stored the key first.
 */
using HR.Rest.Core.Models.Common;
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Web;

namespace HR.Rest.Core.Security.OAuth
{
    public sealed class OAuthCache
    {
        private static readonly OAuthCache _instance = new OAuthCache();
        private static readonly ConcurrentDictionary<string, AuthInfo> _activeLogins = new ConcurrentDictionary<string, AuthInfo>();

        private static readonly object lockObj = new object();

        private OAuthCache()
        { }

        public static OAuthCache Instance => _instance;

        /// <summary>
        /// For a key already present, the SSO call is repeated; on success the stored entry is
        /// returned, tokens included, and on failure the SSO result is returned while the entry
        /// stays cached.
        /// </summary>
        public AuthResult LogIn(LoginInfo loginInfo, bool isFake = false)
        {
            lock (lockObj)
            {
                // An existing login is returned once the SSO service accepts the login again.
                // The caller's isFake is ignored.
                if (IsExists(loginInfo))
                {
                    var ssoResult = new SsoApiAuthentication().LogIn(loginInfo);

                    if (ssoResult.IsSuccessful == false)
                        return ssoResult;

                    return new AuthResult
                    {
                        AuthInfo = GetAuthInfo(loginInfo),
                        IsSuccessful = true,
                    };
                }

                var authInfo = new AuthInfo
                {
                    LoginInfo = loginInfo,
                    IsFake = isFake,
                };

                // A new AuthInfo has no tokens yet and is cached only after the SSO call succeeds.
                var result = new SsoApiAuthentication().LogIn(loginInfo);

                if (result.IsSuccessful == false)
                    return result;

                _activeLogins.AddOrUpdate(loginInfo.Key, authInfo, (key, value) => authInfo);

                return new AuthResult
                {
                    AuthInfo = authInfo,
                    IsSuccessful = true,
                };
            }
        }

        /// <summary>
        /// On success the stored entry is replaced by a fresh AuthInfo, so any earlier AccessToken
        /// and RefreshTokenInfo under that key are dropped until UpdateAuthInfo sets them again.
        /// </summary>
        public AuthResult CheckLogin(LoginInfo loginInfo, bool isFake = false)
        {
            lock (lockObj)
            {
                var authInfo = new AuthInfo
                {
                    LoginInfo = loginInfo,
                    IsFake = isFake,
                };

                var result = new SsoApiAuthentication().CheckLogIn(loginInfo);

                if (result.IsSuccessful == false)
                {
                    // A failed SSO check removes the cached login through LogOff before returning
                    // just the error description.
                    LogOff(loginInfo, isFake);
                    return new AuthResult
                    {
                        IsSuccessful = false,
                        ErrorDesc = result.ErrorDesc
                    };
                }


                _activeLogins.AddOrUpdate(loginInfo.Key, authInfo, (key, value) => authInfo);

                return new AuthResult
                {
                    AuthInfo = authInfo,
                    IsSuccessful = true,
                };
            }
        }

        /// <summary>
        /// Acts only when an entry exists for the key: it tells the SSO service and then removes
        /// the entry. This method takes no lock of its own.
        /// </summary>
        public void LogOff(LoginInfo loginInfo, bool isFake = false)
        {
            var authInfo = GetAuthInfo(loginInfo);

            if (authInfo.NotAssigned())
                return;

            new SsoApiAuthentication().LogOff(loginInfo);

            _activeLogins.TryRemove(loginInfo.Key, out authInfo);

        }

        public bool IsExists(LoginInfo login)
        {
            return _activeLogins.ContainsKey(login.Key);
        }

        public AuthInfo GetAuthInfo(LoginInfo login)
        {
            if (IsExists(login) == false)
                return null;

            _activeLogins.TryGetValue(login.Key, out var result);

            return result;
        }

        /// <summary>
        /// Linear scan returning the first entry with a matching token, or null. A null argument
        /// matches the first entry whose token is still unset.
        /// </summary>
        public AuthInfo GetAuthInfo(string accessToken)
        {
            var authInfo = _activeLogins.Values.FirstOrDefault(x => x.AccessToken == accessToken);

            return authInfo;
        }

        public AuthInfo GetAuthInfoByRefreshToken(string refreshTokenId)
        {
            var authInfo = _activeLogins.Values.FirstOrDefault(x => x.RefreshTokenInfo != null && x.RefreshTokenInfo.Id == refreshTokenId);

            return authInfo;
        }

        /// <summary>
        /// Reads the Authorization header and drops its first seven characters, the length of
        /// "Bearer ", before trimming; "Bearer abc " yields "abc". It returns null when the request
        /// or header is unset, or when no entry matches.
        /// </summary>
        public AuthInfo GetAuthInfoByCurrentHttpRequest()
        {
            var httpRequest = HttpContext.Current.Request;

            if (httpRequest.NotAssigned())
                return null;

            var authHeaderValue = httpRequest.Headers["Authorization"];

            if (authHeaderValue.NotAssigned())
                return null;

            var accessToken = authHeaderValue.Substring("Bearer ".Length).Trim();

            var authInfo = _activeLogins.Values.FirstOrDefault(x => x.AccessToken == accessToken);

            return authInfo;
        }

        /// <summary>
        /// Writes into the cached AuthInfo object itself, so references handed out earlier see the
        /// change. LastRequestDate takes the local current time, not dtIssued.
        /// </summary>
        public void UpdateAuthInfo(LoginInfo login, string token, DateTime dtIssued, DateTime dtEnded)
        {
            if (IsExists(login) == false)
                return;

            _activeLogins[login.Key].AccessToken = token;
            _activeLogins[login.Key].AccessTokenIssuedDate = dtIssued;
            _activeLogins[login.Key].AccessTokenExpiredDate = dtEnded;
            _activeLogins[login.Key].AccessTokenLastRequestDate = DateTime.Now;
        }

        /// <summary>
        /// Replaces the refresh token on an existing entry; unknown logins are ignored.
        /// </summary>
        public void UpdateAuthInfo(LoginInfo login, RefreshToken token)
        {
            if (IsExists(login) == false)
                return;

            _activeLogins[login.Key].RefreshTokenInfo = token;
        }
    }
}
