/*
 * Dorlevel HR without payroll, adding nothing to WithoutPayrollIntegration.
 */
namespace KVKK.Business.Integration
{
    public class DorlevelHRWithoutPayrollIntegration : WithoutPayrollIntegration
    {
        public DorlevelHRWithoutPayrollIntegration()
        {

        }
    }
}
