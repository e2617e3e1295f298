/*
 * Serves the employee screens from the employee row read as EmployeeApiDTO, joined per call with
 * the photo row, the raw employee entity, the position history and reference records. Reads run
 * inside HRSession.Run and return null or an empty DTO when the employee is missing. Writes go
 * through HRSession.Write, or through HRSession.Run with a second argument of true.
 * CreateAndGetEmployeeId and UpdateEmployee both funnel into Apply, which merges non-null names,
 * opens a new position history when the position changes and stores the photo through SavePhoto.
 * Team queries walk HRSession.Subordinates. Displayed names come from the shared FullName and
 * NameOf helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib;
using NHibernate;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.UI;
using CompetenceDTO = ObreVio.Objects.Domain.Organization.CompetenceDTO;

namespace Dorlevel.HR.Business.Employee
{
    /// <summary>
    /// The employees: one row each in the employee table (the sign-in reads the same row), listed
    /// and searched as EmployeeApiDTO, created and renamed from an EmployeeRootDTO, with the profile
    /// photo, the positions held, the team under a supervisor and the competences.
    /// </summary>
    public class EmployeeBusiness : BaseBusiness<EmployeeApiDTO, int>, IEmployeeBusiness
    {
        /// <summary>
        /// BaseBusiness is constructed with "EmployeeId". Its GetPageOf and IsExists serve the
        /// listing and existence checks below.
        /// </summary>
        public EmployeeBusiness() : base("EmployeeId") { }

        public IPagedResult<EmployeeApiDTO> GetEmployees(FilterDTO filter)
        {
            return GetPageOf(filter);
        }

        /// <summary>The list narrowed by the caller's criteria (a name prefix, the signed-in employee).</summary>
        public IPagedResult<EmployeeApiDTO> GetEmployeesWithSearchText(FilterDTO filter)
        {
            // The body is identical to GetEmployees, so any narrowing comes only from what the
            // filter carries into GetPageOf.
            return GetPageOf(filter);
        }

        public IPagedResult<EmployeeFullNameDTO> GetEmployeeFullNameList(FilterDTO filter)
        {
            // Every employee costs one extra Get for its EmployeeAllEntity, and a null EntityId
            // becomes 0. The Select is lazy and is enumerated inside Page while the session is
            // still open.
            return HRSession.Run(s => HRSession.Page(s.QueryOver<EmployeeApiDTO>().List().Select(e => new EmployeeFullNameDTO
            {
                EmployeeId = e.EmployeeId,
                Name = e.Name,
                SecondName = e.SecondName,
                FirstSurname = e.FirstSurname,
                Surname = e.Surname,
                FullName = FullName(e),
                EntityId = s.Get<EmployeeAllEntity>(e.EmployeeId).EntityId ?? 0
            }), filter, new NOrder("EmployeeId", NOrderDir.Asc)));
        }

        public object GetByEmployeeId(int employeeId, ExpandableFilterDTO p1)
        {
            return HRSession.Run(s =>
            {
                var e = s.Get<EmployeeApiDTO>(employeeId);
                // A missing employee gives null. The photo and position are looked up only for a
                // found one.
                if (e == null) return null;
                var photo = s.Get<EmployeePhotoEntity>(employeeId);
                return new EmployeeRootDTO
                {
                    EmployeeId = employeeId,
                    Employee = new EmployeeCustomSearchDTO
                    {
                        EmployeeId = employeeId,
                        Name = e.Name,
                        SecondName = e.SecondName,
                        FirstSurname = e.FirstSurname,
                        Surname = e.Surname,
                        PositionCode = e.PositionCode,
                        Position = e.PositionCode == null ? null : s.Get<PositionDTO>(e.PositionCode),
                        ProfilePhoto = photo == null ? null : photo.ProfilePhoto
                    }
                };
            });
        }

        /// <summary>The payroll system's person of the employee; without a payroll integration it is the employee itself.</summary>
        public object GetLogoPerson(int employeeId)
        {
            // LogicalRef is the employee id itself. Any id that IsExists rejects yields null.
            return IsExists(employeeId) ? new PersonDTO { EmployeeId = employeeId, LogicalRef = employeeId } : null;
        }

        /// <summary>
        /// Inserts the employee (the next free id unless the body names one) as active, with the
        /// names, position and photo of the body; the position opens the first position history.
        /// </summary>
        public int CreateAndGetEmployeeId(EmployeeRootDTO employeeRoot)
        {
            var body = employeeRoot.Employee ?? new EmployeeCustomSearchDTO();
            return HRSession.Run(s =>
            {
                // The root's id wins over the body's. When both are 0 the id is the highest stored
                // EmployeeId plus one, so a highest id of 118 gives 119.
                var id = employeeRoot.EmployeeId != 0 ? employeeRoot.EmployeeId : body.EmployeeId;
                if (id == 0)
                    id = (s.QueryOver<EmployeeAllEntity>().Select(NHibernate.Criterion.Projections.Max<EmployeeAllEntity>(x => x.EmployeeId)).SingleOrDefault<int?>() ?? 0) + 1;
                // Only the names, Surname and Active are written here. Everything else reaches the
                // row through Apply below.
                s.Save(new EmployeeAllEntity { EmployeeId = id, Name = body.Name, Surname = body.Surname, Active = YesNoEnum.Yes });
                // The flush pushes the insert to the database before the row is read back through
                // the EmployeeApiDTO mapping. Without it, the Get could find nothing for Apply to
                // work on.
                s.Flush();
                var e = s.Get<EmployeeApiDTO>(id);
                // A new employee has no PositionCode yet, so any position in the body opens the
                // first history row inside Apply.
                Apply(s, e, body);
                return id;
            }, true);
        }

        /// <summary>Writes the body's names, position and photo onto the stored employee; a new position closes the current one.</summary>
        public void UpdateEmployee(EmployeeRootDTO employeeRoot)
        {
            var body = employeeRoot.Employee ?? new EmployeeCustomSearchDTO();
            // Unlike creation, no id is generated here. Both ids being 0 simply looks up employee
            // 0.
            var id = employeeRoot.EmployeeId != 0 ? employeeRoot.EmployeeId : body.EmployeeId;
            HRSession.Write(s =>
            {
                var e = s.Get<EmployeeApiDTO>(id);
                if (e == null)
                    throw new KeyNotFoundException("Employee " + id + " does not exist");
                Apply(s, e, body);
            });
        }

        private static void Apply(ISession s, EmployeeApiDTO e, EmployeeCustomSearchDTO body)
        {
            // A null part keeps the stored value, while an empty string overwrites it.
            e.Name = body.Name ?? e.Name;
            e.SecondName = body.SecondName ?? e.SecondName;
            e.FirstSurname = body.FirstSurname ?? e.FirstSurname;
            e.Surname = body.Surname ?? e.Surname;
            // A null PositionCode, or the same code again, leaves the history untouched.
            if (body.PositionCode != null && body.PositionCode != e.PositionCode)
            {
                var today = DateTime.Today;
                // Every open history row (EndDate null) is closed with today's date. The change to
                // the loaded rows is written by the session's change tracking, since no Update is
                // called on them.
                foreach (var open in s.QueryOver<EmployeePositionHistoryEntity>().Where(h => h.EmployeeId == e.EmployeeId && h.EndDate == null).List())
                    open.EndDate = today;
                // OrgHistoryId is the highest across all employees plus one, so a highest id of 57
                // gives 58. The new row begins on the same day the old one ends.
                var next = (s.QueryOver<EmployeePositionHistoryEntity>().Select(NHibernate.Criterion.Projections.Max<EmployeePositionHistoryEntity>(x => x.OrgHistoryId)).SingleOrDefault<int?>() ?? 0) + 1;
                s.Save(new EmployeePositionHistoryEntity { OrgHistoryId = next, EmployeeId = e.EmployeeId, PositionCode = body.PositionCode, BeginDate = today });
                e.PositionCode = body.PositionCode;
            }
            // Update runs even when nothing in the body changed.
            s.Update(e);
            // A null photo keeps the stored one, so this path can add or replace a photo but never
            // remove it.
            if (body.ProfilePhoto != null)
                SavePhoto(s, e.EmployeeId, body.ProfilePhoto);
        }

        public IPagedResult<EmployeePositionHistoryDTO> GetPositionHistories(int employeeId, FilterDTO filter)
        {
            // No order is passed to Page, and the list arrives already sorted latest first by
            // PositionHistories.
            return HRSession.Run(s => HRSession.Page(PositionHistories(s, employeeId).Select(h => h.Item2), filter));
        }

        public object GetPositionHistoryByOrgHistoryId(int employeeId, int orgHistoryId, ExpandableFilterDTO p2)
        {
            // An OrgHistoryId that belongs to another employee is not in this list, so it yields
            // null.
            return HRSession.Run(s => PositionHistories(s, employeeId).Where(h => h.Item1.OrgHistoryId == orgHistoryId).Select(h => h.Item2).FirstOrDefault());
        }

        // The positions the employee held, latest first: Code is the position's code, Description its name.
        private static List<Tuple<EmployeePositionHistoryEntity, EmployeePositionHistoryDTO>> PositionHistories(ISession s, int employeeId)
        {
            var e = s.Get<EmployeeApiDTO>(employeeId);
            // Rows sharing a BeginDate are ordered by the higher OrgHistoryId first. Each row
            // keeps its entity next to the DTO so callers can still match on OrgHistoryId.
            return s.QueryOver<EmployeePositionHistoryEntity>().Where(h => h.EmployeeId == employeeId).List()
                .OrderByDescending(h => h.BeginDate).ThenByDescending(h => h.OrgHistoryId)
                .Select(h => Tuple.Create(h, new EmployeePositionHistoryDTO
                {
                    Code = h.PositionCode,
                    Description = NameOf<PositionDTO>(s, h.PositionCode, p => p.Name),
                    Name = e.Name,
                    Surname = e.Surname,
                    EmployeeNameSurname = FullName(e)
                })).ToList();
        }

        public object GetEmployeeSummaryDisplayByEmployeeId(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var e = s.Get<EmployeeApiDTO>(employeeId);
                // Each settings tab is read from stored settings under the key its own type gives
                // through GetKey.
                return e == null ? null : new B2EEmployeeSummaryRootDTO { Summary = Summary(s, e), Settings = new B2EEmployeeSummarySettingsDTO
                {
                    GeneralInfoTab = Configuration.SettingsBusiness.Stored<GeneralInfoTab>(s, new GeneralInfoTab().GetKey()),
                    EducationalInfoTab = Configuration.SettingsBusiness.Stored<EducationalInfoTab>(s, new EducationalInfoTab().GetKey()),
                    DutyInfoTab = Configuration.SettingsBusiness.Stored<DutyInfoTab>(s, new DutyInfoTab().GetKey())
                } };
            });
        }

        /// <summary>The summaries of the employees whose name holds the text (all when there is none).</summary>
        public IPagedResult<B2EEmployeeSummaryDisplayDTO> GetEmployeeSummaryDisplay(FilterDTO filter, string text)
        {
            return HRSession.Run(s =>
            {
                // The name filter runs in memory on FullName, ignoring case under the current
                // culture. Null or empty text keeps every employee, and a summary is built for
                // each match before paging by Name.
                var employees = s.QueryOver<EmployeeApiDTO>().List()
                    .Where(e => string.IsNullOrEmpty(text) || FullName(e).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
                return HRSession.Page(employees.Select(e => Summary(s, e)).ToList(), filter, new NOrder("Name", NOrderDir.Asc));
            });
        }

        private static B2EEmployeeSummaryDisplayDTO Summary(ISession s, EmployeeApiDTO e)
        {
            var photo = s.Get<EmployeePhotoEntity>(e.EmployeeId);
            var all = s.Get<EmployeeAllEntity>(e.EmployeeId);
            // The contact fields come from the B2E change store's communication record for the
            // employee. Each field is null when no record is found.
            var communication = B2E.B2EChangeStore.Real<B2ECommunicationDTO>(s, e.EmployeeId, B2E.B2EChangeStore.Communication, 0);
            return new B2EEmployeeSummaryDisplayDTO
            {
                Code = e.EmployeeId,
                Name = e.Name,
                Surname = e.Surname,
                FirstSurname = e.FirstSurname,
                Photo = photo == null ? null : photo.ProfilePhoto,
                Internal1 = communication == null ? null : communication.Internal1,
                Internal2 = communication == null ? null : communication.Internal2,
                WorkGSM = communication == null ? null : communication.WorkGSM,
                WorkEmail = communication == null ? null : communication.WorkEmail,
                StructureEntranceDate = e.StructureEntranceDate,
                DepartmentName = NameOf<OrgDepartmentDTO>(s, e.DepartmentCode, x => x.Name),
                UnitName = NameOf<OrgUnitDTO>(s, e.UnitCode, x => x.Name),
                PositionName = NameOf<PositionDTO>(s, e.PositionCode, x => x.Name),
                Language1Name = NameOf<LanguageDTO>(s, e.Language1Code, x => x.Name),
                Language2Name = NameOf<LanguageDTO>(s, e.Language2Code, x => x.Name),
                Language3Name = NameOf<LanguageDTO>(s, e.Language3Code, x => x.Name),
                SupervisorNameSurname = all != null && all.SupervisorId.HasValue ? HRSession.NameOf(s, all.SupervisorId.Value) : null,
                PositionHistories = s.QueryOver<EmployeePositionHistoryEntity>().Where(h => h.EmployeeId == e.EmployeeId).List()
                    .OrderByDescending(h => h.BeginDate)
                    .Select(h => new B2EPositionHistoryDisplayDTO { EmployeeCode = e.EmployeeId, BeginDate = h.BeginDate, EndDate = h.EndDate, PositionName = NameOf<PositionDTO>(s, h.PositionCode, x => x.Name) })
                    .ToList()
            };
        }

        /// <summary>
        /// Returns the raw bytes, while GetEmployeeProfilePhotoByEmployeeId returns the same photo
        /// as a Base64 string.
        /// </summary>
        public byte[] GetProfilePhotoByEmployeeId(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var photo = s.Get<EmployeePhotoEntity>(employeeId);
                return photo == null ? null : photo.ProfilePhoto;
            });
        }

        public object GetEmployeeProfilePhotoByEmployeeId(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var e = s.Get<EmployeeApiDTO>(employeeId);
                if (e == null) return null;
                var photo = s.Get<EmployeePhotoEntity>(employeeId);
                return new EmployeeProfilePhotoDTO
                {
                    EmployeeId = employeeId,
                    NameSurname = FullName(e),
                    ProfilePhoto = photo == null || photo.ProfilePhoto == null ? null : Convert.ToBase64String(photo.ProfilePhoto)
                };
            });
        }

        public void UploadProfilePhotoByEmployeeId(int employeeId, byte[] p1)
        {
            HRSession.Write(s => SavePhoto(s, employeeId, p1));
        }

        private static void SavePhoto(ISession s, int employeeId, byte[] image)
        {
            // A missing photo row is inserted. An existing one is changed in place and written by
            // the session's change tracking, since no Update is called.
            var photo = s.Get<EmployeePhotoEntity>(employeeId);
            if (photo == null)
                s.Save(new EmployeePhotoEntity { EmployeeId = employeeId, ProfilePhoto = image });
            else
                photo.ProfilePhoto = image;
        }

        /// <summary>
        /// The team under an employee (all levels; 0 means the signed-in employee), as name and
        /// position; text narrows it by name. A signed-in employee sees only their own team or a
        /// team inside it.
        /// </summary>
        public IPagedResult<EmployeePositionHistoryDTO> GetMyTeamList(int loginEmployeeId, FilterDTO filter, string text, int employeeId)
        {
            // An employeeId of 0 means the signed-in employee's own team.
            if (employeeId == 0)
                employeeId = loginEmployeeId;
            return HRSession.Run(s =>
            {
                var items = new List<EmployeePositionHistoryDTO>();
                // The requested employee must be the signed-in one or appear among the signed-in
                // employee's subordinates. Otherwise no access error is raised, and an empty page
                // comes back instead.
                if (employeeId == loginEmployeeId || HRSession.Subordinates(s, loginEmployeeId, 0).ContainsKey(employeeId))
                {
                    foreach (var id in HRSession.Subordinates(s, employeeId, 0, false).Keys)
                    {
                        var e = s.Get<EmployeeApiDTO>(id);
                        // Subordinates whose full name lacks the text are skipped, ignoring case
                        // under the current culture.
                        if (!string.IsNullOrEmpty(text) && FullName(e).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
                            continue;
                        items.Add(new EmployeePositionHistoryDTO
                        {
                            Code = id.ToString(),
                            Name = e.Name,
                            Surname = e.Surname,
                            Description = NameOf<PositionDTO>(s, e.PositionCode, x => x.Name),
                            EmployeeNameSurname = FullName(e)
                        });
                    }
                }
                return HRSession.Page(items, filter, new NOrder("Name", NOrderDir.Asc));
            });
        }

        /// <summary>The active employees under the employee (all levels) with their department and position.</summary>
        public IPagedResult<EmployeeDepartmentPositionDTO> GetMyTeamWithOrganizationalInfo(B2EEducationSubRequestFilterDTO filter, int employeeId)
        {
            return HRSession.Run(s =>
            {
                var items = HRSession.Subordinates(s, employeeId, 0, false).Keys.Select(id =>
                {
                    var e = s.Get<EmployeeApiDTO>(id);
                    var photo = s.Get<EmployeePhotoEntity>(id);
                    return new EmployeeDepartmentPositionDTO
                    {
                        EmployeeId = id,
                        Name = e.Name,
                        Surname = e.Surname,
                        NameSurname = FullName(e),
                        SupervisorId = s.Get<EmployeeAllEntity>(id).SupervisorId ?? 0,
                        MainRegionCode = e.MainRegionCode,
                        SubRegionCode = e.SubRegionCode,
                        SectionCode = e.SectionCode,
                        DepartmentCode = e.DepartmentCode,
                        DepartmentName = NameOf<OrgDepartmentDTO>(s, e.DepartmentCode, x => x.Name),
                        UnitCode = e.UnitCode,
                        PositionCode = e.PositionCode,
                        PositionName = NameOf<PositionDTO>(s, e.PositionCode, x => x.Name),
                        Image = photo == null || photo.ProfilePhoto == null ? null : Convert.ToBase64String(photo.ProfilePhoto)
                    };
                }).ToList();
                return HRSession.Page(items, null, new NOrder("Name", NOrderDir.Asc));
            });
        }

        public object GetEmployeeProfileCard(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var card = new EmployeeProfileCardDTO();
                var e = s.Get<EmployeeApiDTO>(employeeId);
                // A missing employee yields an empty card rather than null.
                if (e == null) return card;
                var photo = s.Get<EmployeePhotoEntity>(employeeId);
                card.FullName = FullName(e);
                // Missing position names and photos become empty strings, so the card never
                // carries null text.
                card.PositionName = NameOf<PositionDTO>(s, e.PositionCode, x => x.Name) ?? string.Empty;
                card.Photo = photo == null || photo.ProfilePhoto == null ? string.Empty : Convert.ToBase64String(photo.ProfilePhoto);
                return card;
            });
        }

        public object GetEmployeePosition(int employeeId)
        {
            return HRSession.Run(s =>
            {
                var result = new EmployeePositionDTO { EmployeeId = employeeId };
                var e = s.Get<EmployeeApiDTO>(employeeId);
                var position = e == null || e.PositionCode == null ? null : s.Get<PositionDTO>(e.PositionCode);
                // Position stays unset when the employee, the code or the position record is
                // missing. The id is still returned.
                if (position != null) result.Position = position;
                return result;
            });
        }

        /// <summary>The employee's competences, each with its definition.</summary>
        public IPagedResult<EmployeeCompetenceDTO> GetEmployeeCompetence(FilterDTO filter, int employeeId)
        {
            return HRSession.Run(s =>
            {
                var items = s.QueryOver<EmployeeCompetenceDTO>().Where(c => c.EmployeeId == employeeId).List().ToList();
                // Each row gets a fresh employee-side CompetenceDTO, filled through InjectFrom
                // from the organization CompetenceDTO stored under the row's CompetenceCode.
                foreach (var c in items)
                    c.Competence = new ObreVio.Objects.Domain.Employee.CompetenceDTO().InjectFrom<ObreVio.Objects.Domain.Employee.CompetenceDTO>(s.Get<CompetenceDTO>(c.CompetenceCode), true);
                return HRSession.Page(items, filter, new NOrder("Id", NOrderDir.Asc));
            });
        }

        public object GetCompetence(int competenceId)
        {
            // Returns the organization CompetenceDTO named by the alias, not the employee-side
            // type.
            return HRSession.Run(s => s.Get<CompetenceDTO>(competenceId));
        }

        internal static string FullName(EmployeeApiDTO e)
        {
            // Every list, search and card builds names through EmployeeCustomSearchDTO's FullName,
            // trimmed at both ends, so they all share one format.
            return new EmployeeCustomSearchDTO { Name = e.Name, SecondName = e.SecondName, FirstSurname = e.FirstSurname, Surname = e.Surname }.FullName.Trim();
        }

        // The name of a reference record found by its code; null when there is no code or record.
        internal static string NameOf<T>(ISession s, object code, Func<T, string> name) where T : class
        {
            // A null or empty string code returns null without a query. Any other code, including
            // a numeric 0, is looked up.
            if (code == null || (code is string && (string)code == string.Empty)) return null;
            var record = s.Get<T>(code);
            return record == null ? null : name(record);
        }
    }
}
