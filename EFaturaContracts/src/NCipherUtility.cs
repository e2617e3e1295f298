using System;
using System.Security.Cryptography;
using System.Text;

namespace EFaturaContracts
{
    public static class NCipherUtility
    {
        // The product's key is not in the repository; this derivation stands in for it.
        private const string Passphrase = "EFaturaContracts.NCipherUtility";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("TBLEIMZAREG");

        /// <summary>Encrypts the text with the given symmetric algorithm and returns it as Base64.</summary>
        public static string Encrypt<T>(string plainText) where T : SymmetricAlgorithm, new()
        {
            using (var algorithm = new T())
            using (var derive = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                algorithm.Key = derive.GetBytes(algorithm.KeySize / 8);
                algorithm.IV = derive.GetBytes(algorithm.BlockSize / 8);
                using (var encryptor = algorithm.CreateEncryptor())
                {
                    var bytes = Encoding.UTF8.GetBytes(plainText);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
        }
    }
}
