/*
 * Business contract for IntegrationSettingsDTO records keyed by string, adding a select list that
 * takes no arguments.
 */
using System.Collections.Generic;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Integration
{
    public interface IIntegrationSettingsBusiness : IBaseBusiness<IntegrationSettingsDTO, string>
    {
        List<SelectListItemDto> GetSelectList();
    }
}
