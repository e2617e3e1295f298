/*
 * Business contract for EmployeeCodeGroupDTO records keyed by string, adding nothing to
 * IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Common;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCodeGroupBusiness : IBaseBusiness<EmployeeCodeGroupDTO, string>
    {

    }
}
