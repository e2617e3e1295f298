namespace Dorlevel.HR.Entity.User
{
    public class SsoUserEntity
    {
        public string Id { get; set; }
        public string UserSid { get; set; }
        public string DomainUserName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string NameSurname { get; set; }
        public string IsAdmin { get; set; }
        public string LocalDataProcessed { get; set; }
        public string IsEnabled { get; set; }
        public string WFUserId { get; set; }
        public string Email { get; set; }
        public string UserType { get; set; }
        public string MobilePhone { get; set; }
    }
}
