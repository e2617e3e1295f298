/*
 * Business contract for LanguageDTO records keyed by int, adding two select lists, one for
 * language conditions and one for subconditions, neither taking arguments.
 */
using Dorlevel.HR.DTO.General;
using System.Collections.Generic;
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Common;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface ILanguageBusiness : IBaseBusiness<LanguageDTO, int>
    {
        List<SelectListItemDto> GetLanguageConditionList();
        List<SelectListItemDto> GetLanguageSubconditionList();
    }
}
