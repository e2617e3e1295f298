/*
 * Three services run their queries in NHibernate sessions that HRSession.Run and HRSession.Write
 * pass to each body. Listings are built fully in memory before HRSession.Page gets them with the
 * filter and a sort. RecruitmentBusiness keeps an employee's requests with language and
 * work-experience child rows linked by PerRequestFormId; changes go through the Waiting guard, and
 * an update replaces the child rows. ScenarioBusiness loads every chart node and follows
 * ParentIncKeyNo-to-IncKeyNo links to build the chart, vacancies, position details and a manager's
 * team. CompanyDocumentBusiness joins company documents to an evicted DocumentDTO, so trimming
 * content is not written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.CompanyDocument;
using Dorlevel.HR.Business.Interfaces.Api.Organisation;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Organisation;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Recruitment;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using Leave = Dorlevel.HR.Business.Absentee.Leave;

namespace Dorlevel.HR.Business.Organization
{
    /// <summary>
    /// Personnel requests of a manager: stored waiting (B) with their language and experience
    /// wishes; they change or go only while waiting.
    /// </summary>
    public class RecruitmentBusiness : IRecruitmentBusiness
    {
        /// <summary>
        /// All of the employee's requests are mapped, each with its own lookups, before paging.
        /// </summary>
        public IPagedResult<RecruitmentDTO> GetRecruitmentRequestList(int employeeId, FilterDTO filter)
        {
            // PersonalCount is text: "3" gives 3, while null or "3a" gives 0. A missing position
            // code or reason id leaves that field null.
            var items = HRSession.Run(s => s.CreateCriteria<RecruitmentRequestEntity>().Add(Restrictions.Eq("EmployeeId", employeeId)).List<RecruitmentRequestEntity>()
                .Select(r => new RecruitmentDTO
                {
                    Id = r.Id,
                    InsertDate = r.InsertDate,
                    Position = r.PositionCode == null ? null : s.Get<PositionDTO>(r.PositionCode),
                    PersonnelCount = int.TryParse(r.PersonalCount, out var count) ? count : 0,
                    RequestReason = r.RecruitmentReasonId.HasValue ? s.Get<RecruitmentReasonDTO>(r.RecruitmentReasonId.Value) : null,
                    WorkBeginDate = r.RequestedDateOfWork,
                    Status = r.Status
                }).ToList());
            return HRSession.Page(items, filter, new NOrder("InsertDate", NOrderDir.Desc));
        }

        public IPagedResult<WorkExperienceTypeDTO> GetWorkExperienceTypeList(FilterDTO filter)
        {
            return HRSession.Page(HRSession.Run(s => s.QueryOver<WorkExperienceTypeDTO>().List()), filter, new NOrder("Id", NOrderDir.Asc));
        }

        /// <summary>
        /// Waiting throws for an unknown or answered request before anything is removed.
        /// </summary>
        public void DeleteRecruitmentRequest(int id)
        {
            HRSession.Write(s =>
            {
                var request = Waiting(s, id);
                // Language and experience rows go before the request, so none is left pointing at
                // a removed id.
                foreach (var x in Find<PerRequestLanguageInfoDTO>(s, id)) s.Delete(x);
                foreach (var x in Find<WorkExperienceDTO>(s, id)) s.Delete(x);
                s.Delete(request);
            });
        }

        public void AddRecruitmentRequest(RecruitmentRootDTO request)
        {
            HRSession.Write(s =>
            {
                // A new request always starts Waiting and stamped with the current time.
                // EmployeeId, Status and InsertDate are set only here, since Copy never touches
                // them.
                var entity = new RecruitmentRequestEntity { Id = Leave.NextId<RecruitmentRequestEntity>(s, "Id"), EmployeeId = request.EmployeeId, Status = ConfirmationEnum.Waiting, InsertDate = DateTime.Now };
                Copy(request, entity);
                s.Save(entity);
                // Written back before Lists, which tags each child row with r.Id; the caller's DTO
                // also ends up holding the new id.
                request.Id = entity.Id;
                Lists(s, request);
            });
        }

        public void UpdateRecruitmentRequest(RecruitmentRootDTO request)
        {
            HRSession.Write(s =>
            {
                var entity = Waiting(s, request.Id);
                // Copy overwrites every field it maps, so a nested object left null clears the
                // stored code instead of keeping the old one.
                Copy(request, entity);
                s.Update(entity);
                // Child rows are replaced, not merged: all are deleted here and Lists saves the
                // DTO's lists again with fresh ids.
                foreach (var x in Find<PerRequestLanguageInfoDTO>(s, request.Id)) s.Delete(x);
                foreach (var x in Find<WorkExperienceDTO>(s, request.Id)) s.Delete(x);
                // Sends the update and the deletes before Lists takes new ids and saves the
                // replacement rows.
                s.Flush();
                Lists(s, request);
            });
        }

        /// <summary>
        /// Reads a request whatever its status, and gives null for an unknown id.
        /// </summary>
        public RecruitmentRootDTO GetRequest(int id)
        {
            return HRSession.Run(s =>
            {
                var r = s.Get<RecruitmentRequestEntity>(id);
                if (r == null) return null;
                // An unknown or null code still yields an OrgPositionDTO holding just that code,
                // so Position is never null here.
                var position = r.PositionCode == null ? null : s.Get<PositionDTO>(r.PositionCode);
                // MainRegion and SubRegion are always objects, with Name null when the code is
                // null or unknown. Section, Department and Unit are null when their code is null.
                return new RecruitmentRootDTO
                {
                    Id = r.Id,
                    EmployeeId = r.EmployeeId,
                    NameSurname = HRSession.NameOf(s, r.EmployeeId),
                    TemplateId = r.TemplateId,
                    RecruitmentReason = r.RecruitmentReasonId.HasValue ? s.Get<RecruitmentReasonDTO>(r.RecruitmentReasonId.Value) : null,
                    RequestedDateOfWork = r.RequestedDateOfWork,
                    Position = position == null ? new OrgPositionDTO { Code = r.PositionCode } : new OrgPositionDTO { Code = position.Code, Name = position.Name, UnitCode = position.UnitCode, GradeCode = position.GradeCode },
                    MatchedPositionList = r.MatchedPositionList,
                    PersonalCount = r.PersonalCount,
                    MainRegion = new OrgMainRegionDTO { Code = r.MainRegionCode, Name = r.MainRegionCode == null ? null : s.Get<MainRegionDTO>(r.MainRegionCode)?.Name },
                    SubRegion = new OrgSubRegionDTO { Code = r.SubRegionCode, Name = r.SubRegionCode == null ? null : s.Get<SubRegionDTO>(r.SubRegionCode)?.Name },
                    Section = r.SectionCode == null ? null : s.Get<OrgSectionDTO>(r.SectionCode),
                    Department = r.DepartmentCode == null ? null : s.Get<OrgDepartmentDTO>(r.DepartmentCode),
                    Unit = r.UnitCode == null ? null : s.Get<OrgUnitDTO>(r.UnitCode),
                    SalaryRangeMin = r.SalaryRangeMin,
                    SalaryRangeMax = r.SalaryRangeMax,
                    AgeRangeMin = r.AgeRangeMin,
                    AgeRangeMax = r.AgeRangeMax,
                    Gender = Item(r.Gender),
                    CivilStatus = Item(r.CivilStatus),
                    DrivingLicense = Item(r.DrivingLicense),
                    Smoking = Item(r.Smoking),
                    MilitaryService = Item(r.MilitaryService),
                    Description = r.Description,
                    EducationLevel = r.EducationLevelCode.HasValue ? s.Get<EducationLevelDTO>(r.EducationLevelCode.Value) : null,
                    UniversitySection = r.UniversitySectionCode.HasValue ? s.Get<UniversitySectionDTO>(r.UniversitySectionCode.Value) : null,
                    LanguageList = Languages(s, id),
                    WorkExperienceList = Find<WorkExperienceDTO>(s, id).ToList()
                };
            });
        }

        public object GetLanguages(int id)
        {
            return HRSession.Run(s => Languages(s, id));
        }

        /// <summary>
        /// Returns the entity only when it exists and is still Waiting; otherwise it throws
        /// KeyNotFoundException or InvalidOperationException.
        /// </summary>
        private static RecruitmentRequestEntity Waiting(ISession s, int id)
        {
            var entity = s.Get<RecruitmentRequestEntity>(id);
            if (entity == null)
                throw new KeyNotFoundException("Recruitment request " + id + " not found.");
            if (entity.Status != ConfirmationEnum.Waiting)
                throw new InvalidOperationException("Recruitment request " + id + " is answered and can no longer change.");
            return entity;
        }

        /// <summary>
        /// Each nested object is reduced to its code, id or Value, and a null object gives null.
        /// Id, EmployeeId, Status and InsertDate are left untouched, so an update cannot reassign
        /// or answer a request.
        /// </summary>
        private static void Copy(RecruitmentRootDTO r, RecruitmentRequestEntity e)
        {
            e.TemplateId = r.TemplateId;
            e.RecruitmentReasonId = r.RecruitmentReason?.Id;
            e.RequestedDateOfWork = r.RequestedDateOfWork;
            e.PositionCode = r.Position?.Code;
            e.MatchedPositionList = r.MatchedPositionList;
            e.PersonalCount = r.PersonalCount;
            e.MainRegionCode = r.MainRegion?.Code;
            e.SubRegionCode = r.SubRegion?.Code;
            e.SectionCode = r.Section?.Code;
            e.DepartmentCode = r.Department?.Code;
            e.UnitCode = r.Unit?.Code;
            e.SalaryRangeMin = r.SalaryRangeMin;
            e.SalaryRangeMax = r.SalaryRangeMax;
            e.AgeRangeMin = r.AgeRangeMin;
            e.AgeRangeMax = r.AgeRangeMax;
            e.Gender = r.Gender?.Value;
            e.CivilStatus = r.CivilStatus?.Value;
            e.DrivingLicense = r.DrivingLicense?.Value;
            e.Smoking = r.Smoking?.Value;
            e.MilitaryService = r.MilitaryService?.Value;
            e.Description = r.Description;
            e.EducationLevelCode = r.EducationLevel?.Code;
            e.UniversitySectionCode = r.UniversitySection?.Code;
        }

        /// <summary>The request's language wishes (the single language of the form, or its list) and experiences.</summary>
        private static void Lists(ISession s, RecruitmentRootDTO r)
        {
            // A LanguageList passed by the caller is used itself, so the entry built below also
            // lands in the caller's DTO.
            var languages = r.LanguageList ?? new List<PerRequestLanguageInfoDTO>();
            // Used only when the list is empty, and missing levels become 0. For example, Language
            // 5 with only WritingLevel 2 gives reading, writing and speaking levels 0, 2 and 0.
            if (languages.Count == 0 && r.Language != null)
                languages.Add(new PerRequestLanguageInfoDTO { LanguageId = r.Language.Code, ReadingKnowledgeLevel = r.ReadingLevel?.Code ?? 0, WritingKnowledgeLevel = r.WritingLevel?.Code ?? 0, SpeakingKnowledgeLevel = r.SpeakingLevel?.Code ?? 0 });
            foreach (var l in languages)
            {
                // Any Id the row already has is replaced from Leave.NextId, and each row is
                // flushed before the next id is taken.
                l.Id = Leave.NextId<PerRequestLanguageInfoDTO>(s, "Id");
                l.PerRequestFormId = r.Id;
                s.Save(l);
                s.Flush();
            }
            // Experiences go through the same id, link, save and flush steps; a null list saves
            // none.
            foreach (var w in r.WorkExperienceList ?? new List<WorkExperienceDTO>())
            {
                w.Id = Leave.NextId<WorkExperienceDTO>(s, "Id");
                w.PerRequestFormId = r.Id;
                s.Save(w);
                s.Flush();
            }
        }

        /// <summary>
        /// A language or level code with no matching row gives null for that field.
        /// </summary>
        private static List<PerRequestLanguageInfoDTO> Languages(ISession s, int id)
        {
            return Find<PerRequestLanguageInfoDTO>(s, id).Select(l =>
            {
                l.Language = s.Get<LanguageDTO>(l.LanguageId);
                l.ReadingLevel = s.Get<ForeignLanguageLevelDTO>(l.ReadingKnowledgeLevel);
                l.WritingLevel = s.Get<ForeignLanguageLevelDTO>(l.WritingKnowledgeLevel);
                l.SpeakingLevel = s.Get<ForeignLanguageLevelDTO>(l.SpeakingKnowledgeLevel);
                return l;
            }).ToList();
        }

        /// <summary>
        /// Any T used here must map PerRequestFormId and Id; rows come back in ascending Id order.
        /// </summary>
        private static IList<T> Find<T>(ISession s, int requestId) where T : class
        {
            return s.CreateCriteria<T>().Add(Restrictions.Eq("PerRequestFormId", requestId)).AddOrder(Order.Asc("Id")).List<T>();
        }

        /// <summary>
        /// Value and Text both hold the stored text, so "X" gives Value "X" and Text "X"; null
        /// stays null.
        /// </summary>
        private static SelectListItemDTO Item(string value)
        {
            return value == null ? null : new SelectListItemDTO { Value = value, Text = value };
        }
    }

    /// <summary>The active organisation chart (position slots and who holds them), its empty positions, and a manager's team.</summary>
    public class ScenarioBusiness : IScenarioBusiness
    {
        /// <summary>
        /// The chart from the slot of the filter's employee (else the caller's, else the slots the
        /// organisation filters match) down Level levels (all when empty); empty slots only when asked.
        /// </summary>
        public object GetChartData(OrgChartFilterDTO filter, int employeeId)
        {
            // A null filter acts as an empty one, so the chart starts at the caller's own slot.
            filter = filter ?? new OrgChartFilterDTO();
            return HRSession.Run(s =>
            {
                // All nodes are loaded once; both the root search and the level walk work on this
                // list.
                var nodes = s.QueryOver<OrgChartNodeEntity>().List();
                List<OrgChartNodeEntity> roots;
                // An employee in the filter, or no organisation code at all, roots the chart at
                // that employee's slots. Otherwise the roots are matching nodes whose parent does
                // not also match, such as the topmost slots of a filtered department.
                if (!string.IsNullOrEmpty(filter.EmployeeId) || !Filtered(filter))
                {
                    // A non-numeric EmployeeId in the filter makes int.Parse throw.
                    var id = string.IsNullOrEmpty(filter.EmployeeId) ? employeeId : int.Parse(filter.EmployeeId);
                    roots = nodes.Where(n => n.EmployeeId == id).ToList();
                }
                else
                    roots = nodes.Where(n => Matches(n, filter)).Where(n => !nodes.Any(p => p.IncKeyNo == n.ParentIncKeyNo && Matches(p, filter))).ToList();
                // Level "2" gives d = 0, 1 and 2, meaning the root and two levels below it. An
                // empty, non-numeric or non-positive Level means no limit.
                var depth = int.TryParse(filter.Level, out var level) && level > 0 ? level : int.MaxValue;
                var list = new List<ScenarioDTO>();
                // Only the first root is drawn; IsMultipleResult reports when there were more.
                var current = roots.Take(1).ToList();
                for (var d = 0; current.Count > 0 && d <= depth; d++)
                {
                    // Vacant slots are dropped from the output unless ShowEmptyNode is set, though
                    // the root always shows. They stay in current, so slots under a vacancy are
                    // still reached.
                    list.AddRange(current.Where(n => filter.ShowEmptyNode || n.EmployeeId.HasValue || d == 0).Select(n => Node(s, n, filter.ShowPhoto)));
                    var ids = current.Select(n => n.IncKeyNo).ToList();
                    // The next level is the children of every node on this one, ordered by
                    // IncKeyNo.
                    current = nodes.Where(n => n.ParentIncKeyNo.HasValue && ids.Contains(n.ParentIncKeyNo.Value)).OrderBy(n => n.IncKeyNo).ToList();
                }
                // UniqueId is 0 when no root was found.
                return new ScenarioRootDTO { ScenarioList = list, IsMultipleResult = roots.Count > 1, UniqueId = roots.Select(n => n.IncKeyNo).FirstOrDefault() };
            });
        }

        /// <summary>
        /// Lists vacant slots only, and all positions when positionCode is empty. Each name is
        /// looked up separately, and the list is paged only after it is fully built.
        /// </summary>
        public IPagedResult<ScenarioItemDTO> GetEmptyPositionListByActiveChart(string positionCode, int p1, FilterDTO filter)
        {
            var items = HRSession.Run(s => s.QueryOver<OrgChartNodeEntity>().List()
                .Where(n => !n.EmployeeId.HasValue && (string.IsNullOrEmpty(positionCode) || n.PositionCode == positionCode))
                .Select(n => new ScenarioItemDTO
                {
                    Id = n.IncKeyNo,
                    MainRegionName = n.MainRegionCode == null ? null : s.Get<MainRegionDTO>(n.MainRegionCode)?.Name,
                    SubRegionName = n.SubRegionCode == null ? null : s.Get<SubRegionDTO>(n.SubRegionCode)?.Name,
                    SectionName = n.SectionCode == null ? null : s.Get<OrgSectionDTO>(n.SectionCode)?.Name,
                    DepartmentName = n.DepartmentCode == null ? null : s.Get<OrgDepartmentDTO>(n.DepartmentCode)?.Name,
                    UnitName = n.UnitCode == null ? null : s.Get<OrgUnitDTO>(n.UnitCode)?.Name,
                    PositionName = n.PositionCode == null ? null : s.Get<PositionDTO>(n.PositionCode)?.Name,
                    GradeNumberValue = n.GradeNumberValue,
                    Level = Level(s, n)
                }).ToList());
            return HRSession.Page(items, filter, new NOrder("Id", NOrderDir.Asc));
        }

        /// <summary>Who holds the slot, the holders of the two slots above it, and where it is.</summary>
        public PositionDetailDTO GetPositionDetail(int incKeyNo)
        {
            return HRSession.Run(s =>
            {
                var node = s.Get<OrgChartNodeEntity>(incKeyNo);
                // A missing parent or grandparent just leaves that supervisor name null.
                if (node == null) return null;
                var parent = node.ParentIncKeyNo.HasValue ? s.Get<OrgChartNodeEntity>(node.ParentIncKeyNo.Value) : null;
                var grandParent = parent?.ParentIncKeyNo != null ? s.Get<OrgChartNodeEntity>(parent.ParentIncKeyNo.Value) : null;
                return new PositionDetailDTO
                {
                    NameSurname = Holder(s, node),
                    SupervisorNameSurname = Holder(s, parent),
                    SecSupervisorNameSurname = Holder(s, grandParent),
                    Department = node.DepartmentCode == null ? null : s.Get<OrgDepartmentDTO>(node.DepartmentCode)?.Name,
                    Position = node.PositionCode == null ? null : s.Get<PositionDTO>(node.PositionCode)?.Name,
                    Grade = node.GradeCode == null ? null : s.Get<GradeDTO>(node.GradeCode)?.Name
                };
            });
        }

        /// <summary>The employees at the filter's level under the manager (or down to it with IncludeLowerThanLevel).</summary>
        public IPagedResult<EmployeeCustomSearchDTO> GetMyTeam(MyTeamFilterDTO myTeamFilter, FilterDTO filter)
        {
            var items = HRSession.Run(s =>
            {
                // A Level of 0 or below counts as 1.
                var level = myTeamFilter.Level > 0 ? myTeamFilter.Level : 1;
                var nodes = s.QueryOver<OrgChartNodeEntity>().List();
                // Subordinates gets 0 instead of the level when IncludeLowerThanLevel is set.
                // Pairs are kept when Value equals the level, or with that flag when Value is at
                // least the level: level 2 keeps only 2, or 2, 3 and above.
                return HRSession.Subordinates(s, myTeamFilter.EmployeeId, myTeamFilter.IncludeLowerThanLevel ? 0 : level)
                    .Where(x => myTeamFilter.IncludeLowerThanLevel ? x.Value >= level : x.Value == level)
                    .Select(x =>
                    {
                        var e = s.Get<EmployeeAllEntity>(x.Key);
                        // The position comes from the first slot the employee holds; an employee
                        // holding none gets a null PositionCode and Position.
                        var positionCode = nodes.FirstOrDefault(n => n.EmployeeId == x.Key)?.PositionCode;
                        return new EmployeeCustomSearchDTO
                        {
                            EmployeeId = x.Key,
                            Name = e.Name,
                            Surname = e.Surname,
                            PositionCode = positionCode,
                            Position = positionCode == null ? null : s.Get<PositionDTO>(positionCode)
                        };
                    }).ToList();
            });
            return HRSession.Page(items, filter, new NOrder("EmployeeId", NOrderDir.Asc));
        }

        /// <summary>
        /// EmployeeId, Level and the display flags do not count as filtering.
        /// </summary>
        private static bool Filtered(OrgChartFilterDTO f)
        {
            return new[] { f.MainRegionCode, f.SubRegionCode, f.SectionCode, f.DepartmentCode, f.UnitCode, f.PositionCode }.Any(x => !string.IsNullOrEmpty(x));
        }

        /// <summary>
        /// Unset codes match anything: with only DepartmentCode "D1" set, every node in D1 matches.
        /// </summary>
        private static bool Matches(OrgChartNodeEntity n, OrgChartFilterDTO f)
        {
            return (string.IsNullOrEmpty(f.MainRegionCode) || n.MainRegionCode == f.MainRegionCode)
                && (string.IsNullOrEmpty(f.SubRegionCode) || n.SubRegionCode == f.SubRegionCode)
                && (string.IsNullOrEmpty(f.SectionCode) || n.SectionCode == f.SectionCode)
                && (string.IsNullOrEmpty(f.DepartmentCode) || n.DepartmentCode == f.DepartmentCode)
                && (string.IsNullOrEmpty(f.UnitCode) || n.UnitCode == f.UnitCode)
                && (string.IsNullOrEmpty(f.PositionCode) || n.PositionCode == f.PositionCode);
        }

        /// <summary>
        /// The photo is read only when photos are asked for and the slot is held. It becomes a data
        /// URI labelled image/png whatever its bytes are, and PId is 0 for a top node.
        /// </summary>
        private static ScenarioDTO Node(ISession s, OrgChartNodeEntity n, bool photo)
        {
            var image = photo && n.EmployeeId.HasValue ? s.Get<EmployeePhotoEntity>(n.EmployeeId.Value) : null;
            return new ScenarioDTO
            {
                Id = n.IncKeyNo,
                PId = n.ParentIncKeyNo ?? 0,
                EmployeeId = n.EmployeeId,
                IncKeyNo = n.IncKeyNo,
                FullName = Holder(s, n),
                Title = n.PositionCode == null ? null : s.Get<PositionDTO>(n.PositionCode)?.Name,
                IsAssistant = n.IsAssistant,
                Image = image?.ProfilePhoto == null ? null : "data:image/png;base64," + Convert.ToBase64String(image.ProfilePhoto)
            };
        }

        /// <summary>
        /// Null for a null node or a vacant slot.
        /// </summary>
        private static string Holder(ISession s, OrgChartNodeEntity n)
        {
            return n?.EmployeeId == null ? null : HRSession.NameOf(s, n.EmployeeId.Value);
        }

        /// <summary>
        /// Counts parent hops, so a top slot is 0 and its grandchild is 2. The walk stops at 100
        /// hops, and a parent id without a node ends it after that hop is counted.
        /// </summary>
        private static int Level(ISession s, OrgChartNodeEntity n)
        {
            var level = 0;
            for (var p = n; p?.ParentIncKeyNo != null && level < 100; p = s.Get<OrgChartNodeEntity>(p.ParentIncKeyNo.Value)) level++;
            return level;
        }
    }

    /// <summary>Documents the company shares with its employees, by document group.</summary>
    public class CompanyDocumentBusiness : ICompanyDocumentBusiness
    {
        public object GetDocumentGroupList()
        {
            return HRSession.Run(s => s.QueryOver<DocumentGroupDTO>().List().OrderBy(g => g.Name).ToList());
        }

        /// <summary>The company documents (without their content).</summary>
        public object GetCompanyDocumentList()
        {
            // Lists only CompanyDocument-type entries, without file content.
            return HRSession.Run(s => s.QueryOver<CompanyDocumentDTO>().List()
                .Where(d => d.CompanyDocumentType == CompanyDocumentTypeEnum.CompanyDocument)
                .Select(d => Fill(s, d, false)).ToList());
        }

        /// <summary>A company document's file with its content (the download).</summary>
        public object GetCompanyDocument(int documentId)
        {
            // No type check here: the first entry with that DocumentId is used. Null comes back
            // when there is none or its DocumentDTO is missing.
            return HRSession.Run(s => Fill(s, s.QueryOver<CompanyDocumentDTO>().List().FirstOrDefault(d => d.DocumentId == documentId), true)?.Document);
        }

        private static CompanyDocumentDTO Fill(ISession s, CompanyDocumentDTO d, bool content)
        {
            if (d == null) return null;
            var document = s.Get<DocumentDTO>(d.DocumentId);
            if (document != null)
            {
                // Evicted first, so the cleared Content and the set DocumentGroup are not written
                // back by the session.
                s.Evict(document);
                // Cast to long, the key type that IDocumentGroupBusiness gives DocumentGroupDTO.
                document.DocumentGroup = document.DocumentGroupId.HasValue ? s.Get<DocumentGroupDTO>((long)document.DocumentGroupId.Value) : null;
                if (!content) document.Content = null;
            }
            d.Document = document;
            return d;
        }
    }
}
