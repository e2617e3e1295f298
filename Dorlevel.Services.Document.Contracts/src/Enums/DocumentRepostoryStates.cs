/*
 * Holds two repository states: CheckIn is 0 and CheckOut is 1.
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public enum DocumentRepostoryStates
    {
        CheckIn,
        CheckOut        
    }
}
