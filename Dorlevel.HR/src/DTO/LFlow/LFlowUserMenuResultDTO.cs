using System.Collections.Generic;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class LFlowUserMenuResultDTO : IHRDTO
    {
        /// <summary>The custom forms the user may start.</summary>
        public List<LFlowUserMenuItemDTO> MenuList { get; set; } = new List<LFlowUserMenuItemDTO>();
    }
}
