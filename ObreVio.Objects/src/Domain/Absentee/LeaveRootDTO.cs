/*
 * Serializable wrapper that pairs a type id with a LeaveDTO and an AbsenteePlanDTO.
 */
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class LeaveRootDTO : IHRDTO
    {
        public int TypeId { get; set; }
        public LeaveDTO LeaveDTO { get; set; }
        public AbsenteePlanDTO AbsenteePlanDTO { get; set; }
    }
}
