using System;

namespace Dorlevel.HR.Entity.User
{
    /// <summary>The last web (REST) sign-in of an HR user, written by AccountDAO.UpdateNetSession.</summary>
    public class NetSessionEntity
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int SsoUserId { get; set; }
        public int CompanyId { get; set; }
        public int BranchId { get; set; }
        public int GroupId { get; set; }
        public DateTime LoginDate { get; set; }
    }
}
