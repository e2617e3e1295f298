/*
 * Holds the single process-wide payroll integration that the business classes call through
 * Instance.
 */
using KVKK.Objects.Enums;

namespace KVKK.Business.Integration
{
    public static class PayrollIntegration
    {
        public static Interfaces.PayrollIntegration.IPayrollIntegration Instance { get; private set; }

        /// <summary>
        /// Picks the implementation for the product type and replaces any earlier one, so it must
        /// run before any use of Instance. A product type with no case leaves Instance as it was,
        /// which is null if no earlier call set it.
        /// </summary>
        public static void Init(ProductTypeEnum productType)
        {
            switch (productType)
            {
                case ProductTypeEnum.DorlevelPayroll:
                    Instance = new DorlevelPayrollIntegration();
                    break;
                case ProductTypeEnum.BP:
                    Instance = new BPPayrollIntegration();
                    break;
                case ProductTypeEnum.DorlevelHR:
                    Instance = new DorlevelHRWithoutPayrollIntegration();
                    break;
                case ProductTypeEnum.TigerHR:
                    Instance = new TigerHRWithoutPayrollIntegration();
                    break;
                case ProductTypeEnum.DorlevelHRWithPayroll:
                    Instance = new DorlevelHrWithPayrollIntegration();
                    break;
                case ProductTypeEnum.TigerHRWithPayroll:
                    Instance = new TigerHrWithPayrollIntegration();
                    break;
            }
        }
    }
}
