/*
 * Holds one single sign-on user's identity, contact data and flags. The class does no encryption
 * or decryption itself.
 */
namespace Dorlevel.HR.Entity.User
{
    /// <summary>An SSO user row; Username and DomainUserName are stored AES-encrypted.</summary>
    public class SsoUserEntity
    {
        public int Id { get; set; }
        public string UserSid { get; set; }
        public string DomainUserName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string NameSurname { get; set; }
        public bool IsAdmin { get; set; }
        public bool LocalDataProcessed { get; set; }
        public bool IsEnabled { get; set; }
        public int? WFUserId { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// UserType is a plain int, and no enum limits its values here.
        /// </summary>
        public int UserType { get; set; }
        public string MobilePhone { get; set; }
    }
}
