/*
 * Declares credential checks and right checks for SSO users and BP users, taking encrypted
 * usernames and passwords.
 */
using KVKK.Entity;

namespace KVKK.DataAccess.Login
{
    public interface ILoginRepository : IRepository
    {
        int IsSsoUserValid(string encUsername, string encPassword);
        bool IsSsoUserHasRight(int ssouserid, int moduleNumber, int programNumber);

        int IsBPUserValid(string encUsername, string encPassword);
        bool IsBPUserHasRight(int userid);
    }
}
