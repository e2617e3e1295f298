/*
 * Checks the HR business classes for reference data against a test database. Each test builds the
 * business objects directly, creates records through CreateAndGetId or CreateOrUpdate, and reads
 * them back through GetById, IsExists, GetPageOf or a list method. Paging, sorting and filtering
 * go through a FilterDTO that carries either an NCriteria tree or a grid filter string parsed by
 * FilterHelper. Validation failures surface as FluentValidation's ValidationException, and in the
 * cases checked they leave the stored rows as they were. The expected ids and counts assume each
 * table is empty when its test starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Common;
using Dorlevel.HR.Business.Geographical;
using Dorlevel.HR.Business.Organization;
using Dorlevel.HR.Business.School;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Lib.Helpers;
using FluentValidation;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Education;
using Xunit;

namespace HR.Tests
{
    public class ReferenceDataTests
    {
        public ReferenceDataTests()
        {
            // xUnit builds a fresh instance of the class for every test, so HRTestDatabase.Ensure
            // runs ahead of each one.
            HRTestDatabase.Ensure();
        }

        [Fact]
        public void Banks_CrudPatchDelete_AndTheListsPagingSortingAndFilter()
        {
            var banks = new BankBusiness();
            // The codes are created out of order, B03 first, and CreateAndGetId returns the code
            // itself as the key.
            foreach (var code in new[] { "B03", "B01", "B02" })
                Assert.Equal(code, banks.CreateAndGetId(new BankDTO { Code = code, Name = "Bank " + code }));

            Assert.Equal("Bank B02", banks.GetById("B02").Name);
            Assert.False(banks.IsExists("NONE"));

            // Sorted by Code descending, the three banks are B03, B02, B01. Page number 1 with a
            // page size of 1 yields B02, so the page number counts from zero, while TotalCount
            // still reports all three matches.
            var page = banks.GetPageOf(new FilterDTO { Criteria = new NCriteria("Code", NCrType.StartsWith, "B0"), OrderList = new List<NOrder> { new NOrder("Code", NOrderDir.Desc) }, PageNo = 1, PageSize = 1 });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("B02", page.Items.Single().Code);

            // The field name is given in lower case here and still filters on Code; with Last set
            // and no order given, only B03 is expected back.
            var last = banks.GetPageOf(new FilterDTO { Criteria = new NCriteria("code", NCrType.StartsWith, "B0"), Last = true });
            Assert.Equal("B03", last.Items.Single().Code);

            // The grid filter string is parsed into a filter descriptor. "contains" matches 'b01'
            // against "Bank B01" regardless of case, and the or-branch adds B03, giving B01 then
            // B03.
            var filtered = banks.GetPageOf(new FilterDTO { FilterDescriptor = FilterHelper.MapAndGetFilter("Name~contains~'b01'~or~Code~eq~'B03'") });
            Assert.Equal(new[] { "B01", "B03" }, filtered.Items.Select(b => b.Code).ToArray());

            // PartialUpdate with only Name set renames B01; for an unknown key it raises
            // KeyNotFoundException instead of creating the row.
            banks.PartialUpdate("B01", new BankDTO { Name = "Renamed" });
            Assert.Equal("Renamed", banks.GetById("B01").Name);
            Assert.Throws<KeyNotFoundException>(() => banks.PartialUpdate("NONE", new BankDTO { Name = "x" }));

            // CreateOrUpdateAndGetId on a code that already exists replaces the record and still
            // returns its code.
            Assert.Equal("B01", banks.CreateOrUpdateAndGetId(new BankDTO { Code = "B01", Name = "Replaced" }));
            Assert.Equal("Replaced", banks.GetById("B01").Name);

            banks.DeleteById("B03");
            Assert.False(banks.IsExists("B03"));
        }

        [Fact]
        public void BankBranches_AreKeyedByBankAndCode_And009RejectsABranchWithoutBank()
        {
            var branches = new BankBranchBusiness();
            // Branches have a composite key: the same branch code 001 is accepted under both banks
            // K1 and K2, and CreateAndGetId returns a BankBranchKey carrying both parts.
            var key = branches.CreateAndGetId(new BankBranchDTO { BankCode = "K1", Code = "001", Name = "Centre" });
            branches.CreateAndGetId(new BankBranchDTO { BankCode = "K2", Code = "001", Name = "Other bank" });
            Assert.Equal("K1", key.BankCode);

            Assert.Equal("Centre", branches.GetById(new BankBranchKey { BankCode = "K1", Code = "001" }).Name);
            // Filtering on BankCode alone returns the branches of one bank, here only K2's.
            var ofK2 = branches.GetPageOf(new FilterDTO { Criteria = new NCriteria("BankCode", NCrType.Eq, "K2") });
            Assert.Equal("Other bank", ofK2.Items.Single().Name);

            // 009's BankBranchDTOValidator: the bank code must be present, and the name is at most 50 long.
            Assert.Throws<ValidationException>(() => branches.CreateAndGetId(new BankBranchDTO { Code = "002", Name = "No bank" }));
            Assert.Throws<ValidationException>(() => branches.PartialUpdate(new BankBranchKey { BankCode = "K1", Code = "001" }, new BankBranchDTO { Name = new string('n', 51) }));
            // The rejected partial update left the stored name untouched.
            Assert.Equal("Centre", branches.GetById(new BankBranchKey { BankCode = "K1", Code = "001" }).Name);
        }

        [Fact]
        public void EmployeeCodes_CreateOrUpdate_AndCodeGroups()
        {
            var code2 = new EmployeeCode2Business();
            // The second CreateOrUpdate with the same code updates instead of adding, so the
            // unfiltered count stays at 1.
            code2.CreateOrUpdate(new EmployeeCode2DTO { Code = "C2" });
            code2.CreateOrUpdate(new EmployeeCode2DTO { Code = "C2" });
            Assert.Equal(1, code2.GetPageOf(new FilterDTO()).TotalCount);

            var groups = new EmployeeCodeGroupBusiness();
            groups.CreateAndGetId(new EmployeeCodeGroupDTO { Code = "G1", Name = "Group" });
            Assert.Equal("Group", groups.GetById("G1").Name);
        }

        [Fact]
        public void QualitiesAndCompetences_ConditionListsAndTheQualityRule()
        {
            var qualities = new QualityBusiness();
            // Quality ids are numbers given out in creation order, 1 then 2, and the competence
            // and list calls below use them.
            Assert.Equal(1, qualities.CreateAndGetId(new QualityDTO { Name = "Leadership", EvaluationUnit = 5 }));
            Assert.Equal(2, qualities.CreateAndGetId(new QualityDTO { Name = "Teamwork", EvaluationUnit = 5 }));

            var competences = new CompetenceBusiness();
            // A competence belongs to a quality: looked up under quality 2 it is not found, and
            // GetByQuality gives null rather than throwing.
            var code = competences.CreateAndGetId(new CompetenceDTO { QualityCode = 1, Name = "Lead", EndValue = 5 });
            Assert.True(competences.IsExistsByQuality(1, code));
            Assert.False(competences.IsExistsByQuality(2, code));
            Assert.Null(competences.GetByQuality(2, code, null));

            // The condition list yields one item per quality with its name as text. The
            // subcondition list takes the quality code as a string and lists that quality's
            // competences, which is empty for quality 2.
            Assert.Equal(new[] { "Leadership", "Teamwork" }, qualities.GetQualityConditionList().Select(i => i.Text).ToArray());
            Assert.Equal("Lead", qualities.GetQualitySubconditionList("1").Single().Text);
            Assert.Empty(qualities.GetQualitySubconditionList("2"));

            // 009's CompetenceDTOValidator: a name is required, and the end value may not be below the begin value.
            Assert.Throws<ValidationException>(() => competences.CreateAndGetId(new CompetenceDTO { QualityCode = 1, Name = "", EndValue = 5 }));
            Assert.Throws<ValidationException>(() => competences.CreateAndGetId(new CompetenceDTO { QualityCode = 1, Name = "Low", BeginValue = 4, EndValue = 3 }));
        }

        [Fact]
        public void Geography_CitiesFilteredByCountry()
        {
            var countries = new CountryBusiness();
            // The country's generated id becomes the first city's CountryCode. The second city
            // points at country 7, which the filter below leaves out.
            var tr = countries.CreateAndGetId(new CountryDTO { Name = "Türkiye" });
            var cities = new CityBusiness();
            cities.CreateAndGetId(new CityDTO { Code = "34", Name = "İstanbul", CountryCode = tr });
            cities.CreateAndGetId(new CityDTO { Code = "99", Name = "Elsewhere", CountryCode = 7 });

            // CityController's parentValue filter: the country code must match exactly.
            var ofTr = cities.GetPageOf(new FilterDTO { Criteria = new NCriteria("CountryCode", NCrType.Equal, tr.ToString()) });
            Assert.Equal("İstanbul", ofTr.Items.Single().Name);
            // A city with a nine-character code and no country is rejected by validation.
            Assert.Throws<ValidationException>(() => cities.CreateAndGetId(new CityDTO { Code = "123456789", Name = "Too long a code" }));
        }

        [Fact]
        public void Organization_DepartmentsAndSectors_WithTheirRules()
        {
            var departments = new DepartmentBusiness();
            departments.CreateAndGetId(new OrgDepartmentDTO { Code = "D1", Name = "Finance", Status = 1 });
            // Status 1 is accepted and Status 2 is rejected. The third department, whose only
            // language entry holds just RecordId and Description, is rejected as well.
            Assert.Throws<ValidationException>(() => departments.CreateAndGetId(new OrgDepartmentDTO { Code = "D2", Name = "Bad status", Status = 2 }));
            Assert.Throws<ValidationException>(() => departments.CreateAndGetId(new OrgDepartmentDTO { Code = "D3", Name = "x", Languages = new List<MultiLanguageDTO> { new MultiLanguageDTO { RecordId = "D3", Description = "Finans" } } }));
            // A create that fails validation stores nothing.
            Assert.False(departments.IsExists("D2"));

            var sectors = new SectorBusiness();
            // Sector ids are numbered in creation order, starting at 1.
            Assert.Equal(1, sectors.CreateAndGetId(new SectorDTO { Name = "Retail" }));
            Assert.Equal(2, sectors.CreateAndGetId(new SectorDTO { Name = "Energy" }));
        }

        [Fact]
        public void Schools_UniversitiesAndTheCertificateConditionList()
        {
            var universities = new UniversityBusiness();
            // The university's key is generated by CreateAndGetId and then used to read the record
            // back.
            var id = universities.CreateAndGetId(new UniversityDTO { Name = "University" });
            Assert.Equal("University", universities.GetById(id).Name);

            var certificates = new CertificateBusiness();
            certificates.CreateAndGetId(new CertificateDTO { Name = "First aid" });
            // Each certificate becomes one condition-list item whose Text is its name.
            Assert.Equal("First aid", certificates.GetCertificateConditionList().Single().Text);
        }

        [Fact]
        public void Lists_EducationLevelsRecruitmentTemplatesDocumentGroupsAndIntegrationSettings()
        {
            var levels = new EducationLevelBusiness();
            levels.CreateAndGetId(new EducationLevelDTO { Name = "Bachelor" });
            Assert.Equal("Bachelor", levels.GetPageOf(new FilterDTO()).Items.Single().Name);

            var templates = new RecruitmentTemplateBusiness();
            // Of the three templates, only "Current" spans today. "Expired" ended a year ago and
            // "Future" begins in five days; "Current" has no end date.
            templates.CreateAndGetId(new PerRequestTemplateDTO { Name = "Expired", BeginDate = DateTime.Today.AddYears(-2), EndDate = DateTime.Today.AddYears(-1) });
            templates.CreateAndGetId(new PerRequestTemplateDTO { Name = "Current", BeginDate = DateTime.Today.AddDays(-1) });
            templates.CreateAndGetId(new PerRequestTemplateDTO { Name = "Future", BeginDate = DateTime.Today.AddDays(5) });
            Assert.Equal("Current", templates.GetValidTemplateIfExist(new FilterDTO()).Name);
            // Restricting the search to "Future" leaves no template valid today, so null comes
            // back.
            Assert.Null(templates.GetValidTemplateIfExist(new FilterDTO { Criteria = new NCriteria("Name", NCrType.Eq, "Future") }));

            new DocumentGroupBusiness().CreateAndGetId(new ObreVio.Objects.Domain.Base.DocumentGroupDTO { Code = "DG", Name = "Contracts" });
            Assert.Equal("Contracts", new DocumentGroupBusiness().GetDocumentGroup().Single().Name);

            new IntegrationSettingsBusiness().CreateAndGetId(new IntegrationSettingsDTO { Code = "ERP", Name = "ERP link" });
            // The select list's Value is the setting's Code.
            Assert.Equal("ERP", new IntegrationSettingsBusiness().GetSelectList().Single().Value);
        }

        [Fact]
        public void FilterHelper_ParsesTheGridFilter_AndRejectsBrokenOnes()
        {
            // A worked parse: the top-level and joins the bracketed or on the left with Amount ge
            // 10 on the right. The doubled quote in 'A''B' collapses to one, giving A'B, and 10 is
            // read as a number.
            var c = FilterHelper.MapAndGetFilter("(Code~eq~'A''B'~or~Code~eq~'C')~and~Amount~ge~10");
            Assert.Equal(NCrOperator.And, c.Operator);
            Assert.Equal("A'B", c.Left.Left.Value);
            Assert.Equal(10, c.Right.Value);
            Assert.Equal(NCrType.GreaterThanOrEqual, c.Right.Type);
            // An empty filter string gives null, not an empty criteria. An unknown operator such
            // as like, or a value without its closing quote, raises FormatException.
            Assert.Null(FilterHelper.MapAndGetFilter(""));
            Assert.Throws<FormatException>(() => FilterHelper.MapAndGetFilter("Code~like~'x'"));
            Assert.Throws<FormatException>(() => FilterHelper.MapAndGetFilter("Code~eq~'x"));
        }
    }
}
