using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// The AES that the web UI (ObreVio.Lib's LEncryption) and the REST API share for the values
    /// they pass each other (uId, SSO ids in error data, approval keys): AES-256-CBC, key = SHA-256
    /// of the pass phrase (OBREVIO_AES_KEY), IV = first 16 bytes of the key's SHA-256; the cipher is base64
    /// text with '-' and '_' for '+' and '/', so that it comes back whole through an address. Decrypting
    /// a text that is not such a cipher gives an empty string.
    /// </summary>
    public static class Encryption
    {
        static string PassPhrase => Environment.GetEnvironmentVariable("OBREVIO_AES_KEY") ?? "ObreVio.B2E";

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
