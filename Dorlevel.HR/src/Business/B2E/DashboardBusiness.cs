/*
 * Builds the self-service home page lists from whole-table loads filtered in memory: today's
 * birthdays and anniversaries, starters, leavers and absentees in a day, week or month window, the
 * photo gallery, the logo file and the open job advertisements. Period turns a duration type into
 * an inclusive first and last day, and In tests a date against that window. Active and Image are
 * shared by the lists, with photos returned as base64 text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Dorlevel.HR.Business.Employee;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Recruit;
using NHibernate;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Main;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.B2E
{
    /// <summary>
    /// The self-service home page's lists over the active employees. A durationType is a
    /// HappyDaysDurationEnum: today, this week (Monday to Sunday) or this month.
    /// </summary>
    public class DashboardBusiness : IDashboardBusiness
    {
        /// <summary>Whose birthday is today.</summary>
        public object GetBirthdayList()
        {
            // Only month and day are compared, so the year of birth does not matter, and a
            // birthday on February 29 matches only in leap years.
            return HRSession.Run(s => Active(s).Select(e => new { e, date = s.Get<EmployeeIdentityDTO>(e.EmployeeId).DateOfBirth })
                .Where(x => IsToday(x.date))
                .Select(x => new BirthdayDashboardDTO { EmployeeId = x.e.EmployeeId, NameSurname = EmployeeBusiness.FullName(x.e), Image = Image(s, x.e.EmployeeId), Date = x.date })
                .ToList());
        }

        /// <summary>Whose wedding anniversary is today.</summary>
        public object GetWeddingAnniversaryList()
        {
            return HRSession.Run(s => Active(s).Select(e => new { e, date = s.Get<EmployeePersonalDetailDTO>(e.EmployeeId).MarriageDate })
                .Where(x => IsToday(x.date))
                .Select(x => new WeddingAnniversaryDashboardDTO { EmployeeId = x.e.EmployeeId, NameSurname = EmployeeBusiness.FullName(x.e), Image = Image(s, x.e.EmployeeId), Date = x.date })
                .ToList());
        }

        /// <summary>Who started work in the period.</summary>
        public object GetWhoStartList(int durationType)
        {
            var period = Period(durationType);
            // A starter is listed when the date part of the entrance date lies inside the period,
            // first starter first. Employees without an entrance date are never listed.
            return HRSession.Run(s => Active(s).Where(e => In(e.StructureEntranceDate, period))
                .OrderBy(e => e.StructureEntranceDate)
                .Select(e => new WhoStartDashboardDTO
                {
                    EmployeeId = e.EmployeeId,
                    NameSurname = EmployeeBusiness.FullName(e),
                    Image = Image(s, e.EmployeeId),
                    PositionName = EmployeeBusiness.NameOf<PositionDTO>(s, e.PositionCode, p => p.Name),
                    BeginDate = e.StructureEntranceDate.Value
                }).ToList());
        }

        /// <summary>Who leaves (last working day) in the period.</summary>
        public object GetWhoQuitList(int durationType)
        {
            var period = Period(durationType);
            // Leavers are drawn from every employee rather than from Active, so those already
            // marked passive are listed too.
            return HRSession.Run(s => s.QueryOver<EmployeeApiDTO>().List().Where(e => In(e.QuitDate, period))
                .OrderBy(e => e.QuitDate)
                .Select(e => new WhoQuitDashboardDTO
                {
                    EmployeeId = e.EmployeeId,
                    NameSurname = EmployeeBusiness.FullName(e),
                    Image = Image(s, e.EmployeeId),
                    PositionName = EmployeeBusiness.NameOf<PositionDTO>(s, e.PositionCode, p => p.Name),
                    QuitDate = e.QuitDate.Value
                }).ToList());
        }

        /// <summary>Who is away in the period: the accepted leaves that overlap it.</summary>
        public object GetAbsentEmployeeList(int durationType)
        {
            var period = Period(durationType);
            // A leave overlaps the period when it begins before midnight after the last day and
            // returns after midnight of the first day. For a week from Monday to Sunday, a leave
            // beginning on Sunday at 14:00 is listed, and one returning on Monday at 00:00 is not.
            return HRSession.Run(s => s.QueryOver<AbsenteeEntity>().List()
                .Where(a => a.RequestSupervisorConfirmation == ConfirmationEnum.Accepted && a.AbsenteeBeginDate < period.Item2.AddDays(1) && a.BackToWorkDate > period.Item1)
                .OrderBy(a => a.AbsenteeBeginDate)
                .Select(a => new AbsentEmployeeDashboardDTO
                {
                    EmployeeId = a.EmployeeId,
                    Image = Image(s, a.EmployeeId),
                    DemandantName = HRSession.NameOf(s, a.EmployeeId),
                    AbsenceTypeId = a.AbsenceTypeId,
                    AbsenceTypeName = EmployeeBusiness.NameOf<AbsenceTypeDTO>(s, a.AbsenceTypeId, t => t.Name),
                    AbsenteeBeginDate = a.AbsenteeBeginDate,
                    BackToWorkDate = a.BackToWorkDate,
                    RealisationBeginDate = a.RealisationBeginDate,
                    RealisationBackToWorkDate = a.RealisationBackToWorkDate,
                    RealisationDays = a.RealisationDays,
                    RealisationHours = a.RealisationHours,
                    RequestedDays = a.RequestedDays,
                    RequestedHours = a.RequestedHours,
                    RequestedMinute = a.RequestedMinute,
                    RealMinute = a.RealMinute
                }).ToList());
        }

        /// <summary>The photo gallery, newest first.</summary>
        public object GetPhotoList()
        {
            // Photos with the same upload date are ordered with the higher Id first.
            return HRSession.Run(s => s.QueryOver<PhotoDTO>().List().OrderByDescending(p => p.UploadDate).ThenByDescending(p => p.Id).ToList());
        }

        /// <summary>The company logo: the image file that the B2ELogoFile setting names (empty without one).</summary>
        public byte[] GetB2ELogo()
        {
            var file = ConfigurationManager.AppSettings["B2ELogoFile"];
            // A missing or empty setting and a file that does not exist both give an empty array
            // rather than an error.
            return string.IsNullOrEmpty(file) || !File.Exists(file) ? new byte[0] : File.ReadAllBytes(file);
        }

        private static IEnumerable<EmployeeApiDTO> Active(ISession s)
        {
            // Only employees explicitly marked with Active as No are excluded, so an employee
            // without a row here counts as active.
            var passive = new HashSet<int>(s.QueryOver<EmployeeAllEntity>().Where(e => e.Active == Entity.YesNoEnum.No).List().Select(e => e.EmployeeId));
            return s.QueryOver<EmployeeApiDTO>().List().Where(e => !passive.Contains(e.EmployeeId)).ToList();
        }

        internal static string Image(ISession s, int employeeId)
        {
            var photo = s.Get<EmployeePhotoEntity>(employeeId);
            // Null when the employee has no photo row or the row has no profile photo.
            return photo == null || photo.ProfilePhoto == null ? null : Convert.ToBase64String(photo.ProfilePhoto);
        }

        private static bool IsToday(DateTime? date)
        {
            var today = DateTime.Today;
            // True only when the month and day both equal today's.
            return date.HasValue && date.Value.Month == today.Month && date.Value.Day == today.Day;
        }

        // First and last day of the period.
        private static Tuple<DateTime, DateTime> Period(int durationType)
        {
            var today = DateTime.Today;
            switch ((HappyDaysDurationEnum)durationType)
            {
                case HappyDaysDurationEnum.Week:
                    // (DayOfWeek + 6) % 7 counts the days since Monday: Monday gives 0, Wednesday
                    // gives 2, and Sunday gives 6, so on a Sunday the week starts six days
                    // earlier.
                    var monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                    return Tuple.Create(monday, monday.AddDays(6));
                case HappyDaysDurationEnum.Month:
                    var first = new DateTime(today.Year, today.Month, 1);
                    // The last day is the first day of the next month minus one day, which gives
                    // 28 to 31 days as the month needs.
                    return Tuple.Create(first, first.AddMonths(1).AddDays(-1));
                default:
                    // Any other value, including today, gives a one-day period.
                    return Tuple.Create(today, today);
            }
        }

        private static bool In(DateTime? date, Tuple<DateTime, DateTime> period)
        {
            // Only the date part is compared, and both ends are included.
            return date.HasValue && date.Value.Date >= period.Item1 && date.Value.Date <= period.Item2;
        }
    }

    /// <summary>The job advertisements published where asked (PublishedTypeEnum) and open today.</summary>
    public class AdvertisementBusiness : IAdvertisementBusiness
    {
        public object GetPublishedAdvertisementList(object selfService)
        {
            // The argument is converted to an integer and compared with PublishedType, so only
            // advertisements of that publication type are kept.
            var type = Convert.ToInt32(selfService);
            var today = DateTime.Today;
            // An advertisement is open when today lies between the date parts of its publication
            // begin and end dates, both ends included, and the ones that close soonest come first.
            return HRSession.Run(s => s.QueryOver<AdvertisementEntity>().Where(a => a.PublishedType == type).List()
                .Where(a => a.PublicationBeginDate.Date <= today && a.PublicationEndDate.Date >= today)
                .OrderBy(a => a.PublicationEndDate)
                .Select(a => new AdvertisementDashboardDTO
                {
                    AdvertisementId = a.AdvertisementId,
                    EntityId = a.EntityId,
                    AdvertisementCode = a.AdvertisementCode,
                    PositionName = EmployeeBusiness.NameOf<PositionDTO>(s, a.PositionCode, p => p.Name),
                    publicationBeginDate = a.PublicationBeginDate,
                    publicationEndDate = a.PublicationEndDate
                }).ToList());
        }

        public B2EAdvertisementViewData GetB2EViewData(int employeeId)
        {
            // Returns empty view data for every employee.
            return new B2EAdvertisementViewData();
        }
    }
}
