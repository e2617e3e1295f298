using System.Collections.Generic;
using System.Threading;
using System;
using Dorlevel.HR.Entity.Common;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// The signed-in user of the current request: set by the login (032's SsoApiAuthentication) and
    /// read by the business layer and the audit stamps. Current flows with the request's
    /// execution context, so parallel requests do not see each other's user.
    /// </summary>
    public class LogonDetail
    {
        private static readonly AsyncLocal<LogonDetail> current = new AsyncLocal<LogonDetail>();

        public static LogonDetail Current
        {
            get { return current.Value ?? (current.Value = new LogonDetail()); }
            set { current.Value = value; }
        }

        public int UserId { get; set; }
        public string UserName { get; set; }
        public int SsoUserId { get; set; }
        public string SsoUserSid { get; set; }
        public string SsoUserName { get; set; }
        public string SsoUserEncPassword { get; set; }
        public DateTime LastLoginDate { get; set; }
        public int GroupId { get; set; }
        public int BranchId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyTitle { get; set; }
        public int TenantId { get; set; }
        public string ApplicationId { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsAuthenticated { get; set; }
        public object UserInfo { get; set; }
        public PortalTypeEnum PortalType { get; set; }
        public Dictionary<string, object> KeyValuePairs { get; set; } = new Dictionary<string, object>();
    }
}
