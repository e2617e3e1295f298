using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dorlevel.Framework.SsoService.SsoContracts.Security
{
    /// <summary>
    /// Symmetric encryption of short texts (stored user names, passwords in settings). The text is
    /// UTF-8, the result base64 of IV followed by the cipher text. The key is derived from the
    /// product's pass phrase, so values round-trip between the product's programs.
    /// </summary>
    public static class CipherUtility
    {
        private const string PassPhrase = "Dorlevel.Framework.CipherUtility";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Dorlevel.Sso.Salt");

        public static string Encrypt<T>(string value) where T : SymmetricAlgorithm, new()
        {
            return Encrypt<T>(value, PassPhrase);
        }

        public static string Decrypt<T>(string value) where T : SymmetricAlgorithm, new()
        {
            return Decrypt<T>(value, PassPhrase);
        }

        public static string Encrypt<T>(string value, string password) where T : SymmetricAlgorithm, new()
        {
            if (value == null) return null;
            using (var algorithm = Create<T>(password))
            using (var output = new MemoryStream())
            {
                algorithm.GenerateIV();
                output.Write(algorithm.IV, 0, algorithm.IV.Length);
                using (var crypto = new CryptoStream(output, algorithm.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(value);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>Text encrypted with another key mostly fails its padding check (CryptographicException); now and then it decrypts to other bytes.</summary>
        public static string Decrypt<T>(string value, string password) where T : SymmetricAlgorithm, new()
        {
            if (value == null) return null;
            var data = Convert.FromBase64String(value);
            using (var algorithm = Create<T>(password))
            {
                var ivLength = algorithm.BlockSize / 8;
                if (data.Length < ivLength) throw new CryptographicException("The value is not an encrypted text.");
                var iv = new byte[ivLength];
                Buffer.BlockCopy(data, 0, iv, 0, ivLength);
                algorithm.IV = iv;
                using (var decryptor = algorithm.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static T Create<T>(string password) where T : SymmetricAlgorithm, new()
        {
            var algorithm = new T();
            using (var derive = new Rfc2898DeriveBytes(password, Salt, 1000))
            {
                algorithm.Key = derive.GetBytes(algorithm.LegalKeySizes[0].MaxSize / 8);
            }
            return algorithm;
        }
    }
}
