/*
 * Finance tab indexes: MyPayroll is 0 and MyAdvanceRequests is 1.
 */
namespace ObreVio.Objects.Enums
{
    public enum FinanceTabEnum
    {

        MyPayroll = 0,

        MyAdvanceRequests = 1

    }
}
