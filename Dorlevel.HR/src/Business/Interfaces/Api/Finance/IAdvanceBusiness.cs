/*
 * Returns an employee's advance requests as a paged list of EmployeeDebitRequestDTO, shaped by a
 * FilterDTO.
 */
using Dorlevel.HR.DTO.EmpDebit;
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Api.Finance
{
    public interface IAdvanceBusiness
    {
        IPagedResult<EmployeeDebitRequestDTO> GetAdvanceRequests(int employeeId, FilterDTO filter);
    }
}
