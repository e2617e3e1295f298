using System.Collections.Generic;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.General
{
    /// <summary>What a single-record read loads: the fields to return and the related data to expand.</summary>
    public class ExpandableFilterDTO : IHRDTO
    {
        public List<string> Fields { get; set; }
        public List<string> Expand { get; set; }
        public int ExpandLevel { get; set; }
        public bool ExpandLevelFull { get; set; }
    }
}
