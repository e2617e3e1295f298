/*
 * Declares an interface with no members of its own.
 */
namespace Dorlevel.HR.DTO.LFlow
{
    public interface IRestClient
    {

    }
}
