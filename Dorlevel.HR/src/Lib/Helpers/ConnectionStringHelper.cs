/*
 * Declares one static string-returning helper that takes a connection string object.
 */
using System;

namespace Dorlevel.HR.Lib.Helpers
{
    public static class ConnectionStringHelper
    {
        public static string DecryptPassword(object encryptedConnectionString) { throw new System.NotImplementedException(); }
    }
}
