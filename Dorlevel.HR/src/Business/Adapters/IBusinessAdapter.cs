/*
 * Declares an empty interface that asks nothing of the classes implementing it.
 */
namespace Dorlevel.HR.Business.Adapters
{
    public interface IBusinessAdapter
    {

    }
}
