/*
 * Holds the identity and role data of one logged-in user, which OAuthCache uses to key its
 * entries.
 */
using Dorlevel.HR.Entity.Common;
using System.Runtime.Serialization;

namespace HR.Rest.Core.Security.OAuth
{
    public class LoginInfo
    {
        public int UserId { get; set; }

        public string UId { get; set; }

        public string PId { get; set; }

        public string UserName { get; set; }

        public string IpAddress { get; set; }

        public string ComputerName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization; SsoWebApiManager.VerifyUser still reads it to
        /// send the password.
        /// </summary>
        [IgnoreDataMember]
        public string Password { get; set; }

        public int CompanyId { get; set; }

        public int SsoUserId { get; set; }

        public int EmployeeId { get; set; }
        public bool IsSuperVisor { get; set; }

        public bool IsAdmin { get; set; }

        public bool IsHRAdmin { get; set; }

        /// <summary>
        /// Holds the ids of the users this user supervises.
        /// </summary>
        public int[] Supervises { get; set; }

        public PortalTypeEnum PortalType { get; set; }

        /// <summary>
        /// Cache key built from user name and company, e.g. UserName "user1" with CompanyId 3 gives
        /// "user1_3"; the same name under another company yields a separate entry.
        /// </summary>
        public string Key => $"{UserName}_{CompanyId}";
    }
}
