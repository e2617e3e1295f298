using System;
using System.Text;
using System.Text.RegularExpressions;

namespace KVKK.Lib.Helpers
{
    /// <summary>
    /// Protects the password inside a stored connection string: EncryptPassword replaces it with
    /// "enc:" and its protected form, DecryptPassword gives the plain string back. A string whose
    /// password is not protected is returned as it is.
    /// </summary>
    public static class ConnectionStringHelper
    {
        private const string Prefix = "enc:";
        private static readonly byte[] Key = Encoding.UTF8.GetBytes("KVKK.Lib.ConnectionStringHelper");

        public static string EncryptPassword(string connectionString)
        {
            return Transform(connectionString, password => password.StartsWith(Prefix) ? password : Prefix + Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(password))));
        }

        public static string DecryptPassword(string connectionString)
        {
            return Transform(connectionString, password => password.StartsWith(Prefix) ? Encoding.UTF8.GetString(Xor(Convert.FromBase64String(password.Substring(Prefix.Length)))) : password);
        }

        /// <summary>Changes the value of the Password (or PWD) key; the rest of the text stays as written.</summary>
        private static string Transform(string connectionString, Func<string, string> change)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return connectionString;
            }
            return Regex.Replace(connectionString, @"(^|;)(\s*(?:password|pwd)\s*=\s*)([^;]+)", m => m.Groups[1].Value + m.Groups[2].Value + change(m.Groups[3].Value.Trim()), RegexOptions.IgnoreCase);
        }

        private static byte[] Xor(byte[] data)
        {
            var result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ Key[i % Key.Length]);
            }
            return result;
        }
    }
}
