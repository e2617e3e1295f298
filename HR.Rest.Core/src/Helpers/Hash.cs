/*
 * Returns the Base64 text of the SHA-256 digest of the input's UTF-8 bytes; the 32-byte digest
 * always gives 44 characters, and a null input throws.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace HR.Rest.Core.Helpers
{
    public static class Hash
    {
        public static string GetHash(string input)
        {
            using (HashAlgorithm hashAlgorithm = new SHA256CryptoServiceProvider())
            {
                Byte[] byteValue = Encoding.UTF8.GetBytes(input);
                Byte[] byteHash = hashAlgorithm.ComputeHash(byteValue);
                return Convert.ToBase64String(byteHash);
            }
        }
    }
}
