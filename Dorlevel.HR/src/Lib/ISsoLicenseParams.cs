/*
 * Declares an empty interface with no members.
 */
namespace Dorlevel.HR.Lib
{
    public interface ISsoLicenseParams
    {

    }
}
