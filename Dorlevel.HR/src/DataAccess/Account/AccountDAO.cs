/*
 * Records a web sign-in by turning a LogonDetail into one NetSessionEntity and writing it in a
 * single NPersister unit of work.
 */
using System;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Entity.User;
using Dorlevel.HR.Lib;

namespace Dorlevel.HR.DataAccess.Account
{
    public static class AccountDAO
    {
        /// <summary>Records the user's web sign-in (one row a user, replaced at each sign-in).</summary>
        public static void UpdateNetSession(LogonDetail logonDetail)
        {
            using (var persister = new NPersister())
            {
                // Merge returns the persistent instance carrying these values, matched by
                // identifier to any stored row, so SaveOrUpdate then updates rather than adds.
                // LoginDate takes the server's local time.
                persister.Session.SaveOrUpdate(persister.Session.Merge(new NetSessionEntity
                {
                    UserId = logonDetail.UserId,
                    UserName = logonDetail.UserName,
                    SsoUserId = logonDetail.SsoUserId,
                    CompanyId = logonDetail.CompanyId,
                    BranchId = logonDetail.BranchId,
                    GroupId = logonDetail.GroupId,
                    LoginDate = DateTime.Now
                }));
                persister.Commit();
                // Clearing after the commit detaches the merged instance from the session.
                persister.Session.Clear();
            }
        }
    }
}
