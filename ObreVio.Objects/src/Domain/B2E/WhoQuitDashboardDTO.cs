/*
 * Holds a leaver's dashboard entry, with QuitDate shown as a short date in the current culture.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class WhoQuitDashboardDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string Image { get; set; }
        public string NameSurname { get; set; }
        public string PositionName { get; set; }
        public DateTime QuitDate { get; set; }
        public string QuitDateDisplay
        {
            get
            {
                return QuitDate.ToShortDateString();
            }
        }
    }
}
