/*
 * Gathers lists of announcements, hired employees, quit employees and photos, plus remaining
 * absence. The lists are auto-properties with no initializer, so each one is null until it is
 * assigned.
 */
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Main;
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2ERootDTO : IHRDTO
    {
        public List<AnnouncementDTO> AnnouncementList { get; set; }
        public List<WhoStartDashboardDTO> HiredEmployeeList { get; set; }
        public List<WhoQuitDashboardDTO> QuittedEmployeeList { get; set; }
        public List<PhotoDTO> PhotoList { get; set; }
        public RemainingAbsenceDTO RemainingAbsence { get; set; }
    }
}
