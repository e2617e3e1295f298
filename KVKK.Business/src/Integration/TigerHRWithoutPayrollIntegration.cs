/*
 * Tiger HR without payroll reuses WithoutPayrollIntegration and changes only the firm list, which
 * comes from the Logo firm query.
 */
using KVKK.DataAccess.Employee;
using KVKK.DataAccess.Login;
using KVKK.DataAccess.Permission;
using KVKK.Entity.Common;
using System.Collections.Generic;

namespace KVKK.Business.Integration
{
    public class TigerHRWithoutPayrollIntegration : WithoutPayrollIntegration
    {
        public override IList<FirmEntity> GetAllFirms()
        {
            return _firmRepository.GetAllForLogo();
        }

        public TigerHRWithoutPayrollIntegration()
        {
           
        }
    }
}
