using System.Collections.Concurrent;
using Dorlevel.HR.Lib.Authorization.Entity;

namespace Dorlevel.HR.Lib.Authorization
{
    /// <summary>
    /// Keeps the signed-in users whose rights are loaded, by user and company. The rights tables
    /// themselves are not part of the repo, so a loaded user holds no further rights.
    /// </summary>
    public static class HrAuthorizer
    {
        private static readonly ConcurrentDictionary<string, IUserInfo> LoadedUsers = new ConcurrentDictionary<string, IUserInfo>();

        public static void LoadUserRights(IUserInfo user)
        {
            LoadedUsers[user.UserId + "_" + user.Company] = user;
        }
    }
}
