/*
 * Debit material operations: the base contract for DebitMaterialDTO with int keys, plus paged
 * debit lists for one employee and for a manager's team, and the B2E view data. The manager id is
 * typed object, while the employee id is an int.
 */
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.Debit
{
    public interface IDebitMaterialBusiness : IBaseBusiness<DebitMaterialDTO, int>
    {
        IPagedResult<DebitFormAllDTO> GetDebitList(int employeeId, FilterDTO filter);
        IPagedResult<DebitSubEmployeeFormAllDTO> GetTeamDebitList(object managerEmployeeId, FilterDTO filter);
        B2EDebitViewData GetB2EViewData(int employeeId);
    }
}
