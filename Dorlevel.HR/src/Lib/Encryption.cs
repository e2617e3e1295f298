using System;

namespace Dorlevel.HR.Lib
{
    public static class Encryption
    {
        public static string GetAes(string sid) { throw new System.NotImplementedException(); }
        public static object GetAes(string to, object p1) { throw new System.NotImplementedException(); }
    }
}
