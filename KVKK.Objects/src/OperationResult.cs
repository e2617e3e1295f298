/*
 * Result holder with one success flag, which is false by default.
 */
namespace KVKK.Objects
{
    public class OperationResult
    {
        public bool IsSucceed { get; set; }
    }
}
