using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dorlevel.HR.Lib.Helpers.LFlow
{
    /// <summary>
    /// AES-256 encryption under a key derived from a pass phrase, with a fresh IV on every call
    /// (so the same text never encrypts the same twice); the IV leads the Base64 result.
    /// </summary>
    public static class VolatileCipher
    {
        public static string EncryptString(string plainText, string passPhrase)
        {
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(passPhrase ?? string.Empty));
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }
    }
}
