/*
 * Business contract for DebitTemplateDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitTemplateBusiness : IBaseBusiness<DebitTemplateDTO, int>
    {

    }
}
