using System;
using KVKK.Objects.Domain;
using KVKK.Business.Integration;

namespace KVKK.Business.Interfaces.Login
{
    /// <summary>
    /// Business service for login checks.
    /// </summary>
    public interface ILoginBusiness
    {
        string ValidateUser(string username, string password);
        bool DoLogin(string username, string password);
    }
}
