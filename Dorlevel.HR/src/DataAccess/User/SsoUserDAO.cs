using System.Linq;
using System.Security.Cryptography;
using Dorlevel.Framework.SsoService.SsoContracts.Security;
using Dorlevel.HR.DataAccess.Repository;
using Dorlevel.HR.Entity.User;

namespace Dorlevel.HR.DataAccess.User
{
    public class SsoUserDAO
    {
        /// <summary>
        /// The SSO user row of a user name. The rows hold user names AES-encrypted with a fresh IV
        /// each, so they are decrypted to compare.
        /// </summary>
        public SsoUserEntity GetSsoUserByUsername(string username)
        {
            return new Repository<SsoUserEntity>().GetAll(u => u.Username != null)
                .FirstOrDefault(u => CipherUtility.Decrypt<AesManaged>(u.Username) == username);
        }
    }
}
