/*
 * One wedding anniversary entry for a dashboard: employee id, image string, name and an optional
 * date.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    public class WeddingAnniversaryDashboardDTO : IHRDTO
    {
        public int EmployeeId { get; set; }

        public string Image { get; set; }

        public string NameSurname { get; set; }

        public DateTime? Date { get; set; }
    }
}
