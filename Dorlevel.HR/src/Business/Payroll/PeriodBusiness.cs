/*
 * Declares an empty payroll class that holds no state and offers no operations.
 */
namespace Dorlevel.HR.Business.Payroll
{
    public class PeriodBusiness
    {

    }
}
