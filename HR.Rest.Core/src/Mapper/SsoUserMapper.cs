/*
 * Turns an SSO user entity into its DTO, field by field, and decrypts the two user-name fields on
 * the way.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Security;
using Dorlevel.HR.Entity.User;
using System;

namespace HR.Rest.Core.Mapper
{
    public class SsoUserMapper
    {
        public SsoUserDTO SsoUserEntityToSsoUserDto(SsoUserEntity ssoUserEntity)
        {
            // Null input gives null output, so callers must handle a null DTO.
            if (ssoUserEntity is null)
                return null;

            return new SsoUserDTO
            {
                Id = ssoUserEntity.Id,
                UserSid = ssoUserEntity.UserSid,
                DomainUserName = String.IsNullOrEmpty(ssoUserEntity.DomainUserName) ? ssoUserEntity.DomainUserName : CipherUtility.Decrypt<System.Security.Cryptography.AesManaged>(ssoUserEntity.DomainUserName),
                Username = String.IsNullOrEmpty(ssoUserEntity.Username) ? ssoUserEntity.Username : CipherUtility.Decrypt<System.Security.Cryptography.AesManaged>(ssoUserEntity.Username),
                Password = ssoUserEntity.Password,
                NameSurname = ssoUserEntity.NameSurname,
                IsAdmin = ssoUserEntity.IsAdmin,
                LocalDataProcessed = ssoUserEntity.LocalDataProcessed,
                IsEnabled = ssoUserEntity.IsEnabled,
                WFUserId = ssoUserEntity.WFUserId,
                Email = ssoUserEntity.Email,
                UserType = ssoUserEntity.UserType,
                MobilePhone = ssoUserEntity.MobilePhone
            };

        }
    }
}
