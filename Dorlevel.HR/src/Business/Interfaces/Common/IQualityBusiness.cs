/*
 * Business contract for QualityDTO records keyed by int, adding a condition select list and a
 * subcondition select list chosen by qualityCode.
 */
using System.Collections.Generic;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IQualityBusiness : IBaseBusiness<QualityDTO, int>
    {
        List<SelectListItemDto> GetQualityConditionList();
        List<SelectListItemDto> GetQualitySubconditionList(string qualityCode);
    }
}
