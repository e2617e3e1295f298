/*
 * A shift with an integer code and name; begin and end hours are kept as strings, not times.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class ShiftDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string BeginHour { get; set; }
        public string EndHour { get; set; }
    }
}
