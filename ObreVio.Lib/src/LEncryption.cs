// ObreVio.Lib: AES text encryption as the B2E web UI calls it (cookies, SSO ids, links, [LEncryption]).
using System;
using System.Security.Cryptography;
using System.Text;

namespace ObreVio.Lib.Helpers.General
{
    public static class LEncryption
    {
        /// <summary>
        /// The pass phrase both sides share (the web UI and the HR REST API); the environment variable
        /// OBREVIO_AES_KEY replaces it.
        /// </summary>
        static string PassPhrase => Environment.GetEnvironmentVariable("OBREVIO_AES_KEY") ?? "ObreVio.B2E";

        /// <summary>
        /// AES-256-CBC: key = SHA-256 of the pass phrase, IV = first 16 bytes of the key's SHA-256;
        /// encrypting gives base64 text with '-' and '_' for '+' and '/' (the URL-safe alphabet), so that it comes
        /// back whole through an address. Decrypting a text that is not such a cipher gives an empty string.
        /// </summary>
        public static string GetAes(string text, bool encrypt = false)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(PassPhrase));
                var iv = new byte[16];
                Array.Copy(sha.ComputeHash(aes.Key), iv, 16);
                aes.IV = iv;
                if (encrypt)
                {
                    var plain = Encoding.UTF8.GetBytes(text);
                    using (var enc = aes.CreateEncryptor())
                        return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length)).Replace('+', '-').Replace('/', '_');
                }
                try
                {
                    var cipher = Convert.FromBase64String(text.Replace('-', '+').Replace('_', '/'));
                    using (var dec = aes.CreateDecryptor())
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
                }
                catch (FormatException) { return string.Empty; }
                catch (CryptographicException) { return string.Empty; }
            }
        }
    }
}
