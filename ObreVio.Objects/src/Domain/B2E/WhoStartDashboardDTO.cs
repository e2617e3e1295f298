/*
 * Holds a new starter's dashboard entry, with BeginDate shown as a short date in the current
 * culture.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class WhoStartDashboardDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string Image { get; set; }
        public string NameSurname { get; set; }
        public string PositionName { get; set; }
        public DateTime BeginDate { get; set; }
        public string BeginDateDisplay
        {
            get
            {
                return BeginDate.ToShortDateString();
            }
        }
    }
}
