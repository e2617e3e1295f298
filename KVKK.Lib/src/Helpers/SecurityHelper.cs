using System;
using System.Security.Cryptography;
using System.Text;

namespace KVKK.Lib.Helpers
{
    /// <summary>
    /// Turns the credentials typed at login into the form the products store: SSO user names and
    /// passwords as Base64 of their SHA-256 hash, BP passwords as the upper-case hex MD5 (KEY_MD5).
    /// </summary>
    public static class SecurityHelper
    {
        public static string GetEnryptedUsername(string username)
        {
            return Sha256(username);
        }

        public static string GetEnryptedPassword(string password)
        {
            return Sha256(password);
        }

        public static string GetEnryptedBPPassword(string password)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        private static string Sha256(string text)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)));
            }
        }
    }
}
