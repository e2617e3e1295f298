/*
 * Process-wide settable SSO values, shared by every thread and request.
 */
namespace Dorlevel.HR.Lib.Constants
{
    public static class LWebConstants
    {
        public static string SSO_USER_ID { get; set; }
        public static string SSO_USERNAME { get; set; }
    }
}
