/*
 * Business contract for VisaTypeDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IVisaTypeBusiness : IBaseBusiness<VisaTypeDTO, int>
    {

    }
}
