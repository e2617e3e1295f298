using System.Collections.Generic;
using System;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Absentee
{
    public class EarnedUsedRemainingBusiness
    {
        public MyTeamRemainingLeaveRootDTO GetEarnedUsedRemainingListByManager(int employeeId, object hasOrganizationLicense) { throw new System.NotImplementedException(); }
        public List<B2ECalculatedAbsenteeDTO> GetEarnedUsedRemainingListByFilter(FilterDTO filter) { throw new System.NotImplementedException(); }
    }
}
