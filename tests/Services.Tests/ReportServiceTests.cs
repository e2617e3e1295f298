/*
 * Drives the report service end to end through the fixture's Report call, which hands each lambda
 * a client and returns the response. Every test starts from one report definition: Import wraps it
 * in a package with a name, a description and user ids, imports it, and then looks its id up by
 * name in the full list. Tests in the "services" collection share one fixture, so imported reports
 * stay for later tests and each test imports under its own name. Run builds render requests for
 * user "2", and every failure is expected back as FaultException<ExceptionDetail>.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Dorlevel.Framework.Service;
using Dorlevel.Services.Report.Contracts.DTOs;
using Dorlevel.Services.Report.Contracts.ServiceRequests;
using Xunit;

namespace Services.Tests
{
    /// <summary>The report service's jobs through its net.tcp contract, the program started as it runs.</summary>
    [Collection("services")]
    public class ReportServiceTests
    {
        /// <summary>
        /// The definition selects employees of the department named by the Dept parameter, which
        /// defaults to HR. The connect string is joined in from the fixture, so
        /// ServicesFixture.ConnectionString must be a constant for this constant to compile.
        /// </summary>
        private const string Rdl = @"<Report xmlns=""http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition"">
  <DataSources><DataSource Name=""Db""><ConnectionProperties><DataProvider>SQL</DataProvider>
    <ConnectString>" + ServicesFixture.ConnectionString + @"</ConnectString></ConnectionProperties></DataSource></DataSources>
  <DataSets><DataSet Name=""Employees""><Query><DataSourceName>Db</DataSourceName>
    <CommandText>SELECT ID, NAME FROM EMPLOYEE WHERE DEPT = @dept ORDER BY ID</CommandText>
    <QueryParameters><QueryParameter Name=""@dept""><Value>=Parameters!Dept.Value</Value></QueryParameter></QueryParameters></Query>
    <Fields><Field Name=""Id""><DataField>ID</DataField></Field><Field Name=""Name""><DataField>NAME</DataField></Field></Fields></DataSet></DataSets>
  <ReportParameters><ReportParameter Name=""Dept""><DataType>String</DataType><Prompt>Department</Prompt>
    <DefaultValue><Values><Value>HR</Value></Values></DefaultValue></ReportParameter></ReportParameters>
  <Body><Height>1in</Height></Body>
</Report>";

        /// <summary>
        /// This is the same instance for every test in the collection, so reports imported by one
        /// test are visible to the others.
        /// </summary>
        private readonly ServicesFixture _services;

        public ReportServiceTests(ServicesFixture services)
        {
            _services = services;
        }

        /// <summary>
        /// The package is an NReport root carrying Name and Description attributes, one User
        /// element per id in the given order, and the definition last. Values are joined in without
        /// escaping, so names and descriptions here must hold no quotes or angle brackets. The
        /// stored source is later compared byte for byte with this output.
        /// </summary>
        private static byte[] Package(string name, string description, params int[] users)
        {
            return Encoding.UTF8.GetBytes("<NReport Name=\"" + name + "\" Description=\"" + description + "\">"
                + string.Concat(users.Select(u => "<User Id=\"" + u + "\"/>")) + Rdl + "</NReport>");
        }

        /// <summary>
        /// Single throws if two reports share a name. A second import under the same name replaces
        /// the first rather than adding one, as the export test shows.
        /// </summary>
        private int Import(string name, params int[] users)
        {
            var result = _services.Report(s => s.ImportReport(Package(name, name + " report", users)));
            Assert.Equal(NServiceCallStatus.Succeed, result.Status);
            return _services.Report(s => s.GetAllReportList()).Reports.Single(r => r.Name == name).ReportID;
        }

        /// <summary>
        /// User "2" is the non-administrator that VerifyUser returns. Null parameters leave every
        /// report parameter at its default.
        /// </summary>
        private NReportRenderParameters Run(int id, string format, Dictionary<string, string> parameters)
        {
            return new NReportRenderParameters { ReportId = id, UserId = "2", OutputFormat = format, Parameters = parameters };
        }

        [Fact]
        public void ExecuteReport_RunsTheQueryWithTheGivenParameter_OrItsDefault_AndKeepsTheOutput()
        {
            var id = Import("Executed");

            // Dept = IT keeps rows 1 and 3 only. The header comes from the field names, and the
            // value containing a comma is quoted. Line endings are normalised so the check holds
            // with either ending.
            var csv = _services.Report(s => s.ExecuteReport(Run(id, "csv", new Dictionary<string, string> { { "Dept", "IT" } })));
            Assert.Equal(NServiceCallStatus.Succeed, csv.Status);
            Assert.Equal("Executed", csv.ReportName);
            Assert.Equal(".csv", csv.FileExtension);
            Assert.Equal("Id,Name\n1,Ayşe\n3,\"Ali, Veli\"\n", Encoding.UTF8.GetString(csv.ReportOutput).Replace("\r\n", "\n"));

            // With no parameters Dept falls back to HR, so an HR employee appears and the IT row
            // from the CSV run does not.
            var html = _services.Report(s => s.ExecuteReport(Run(id, "html", null)));
            Assert.Equal(".html", html.FileExtension);
            Assert.Contains("<td>Mehmet</td>", Encoding.UTF8.GetString(html.ReportOutput));
            Assert.DoesNotContain("Ayşe", Encoding.UTF8.GetString(html.ReportOutput));

            // Each execution is kept under its own output id, and fetching it returns exactly the
            // bytes first rendered.
            var stored = _services.Report(s => s.GetReportResult(csv.ReportOutputID.Value));
            Assert.Equal(csv.ReportOutput, stored.ReportOutput);
            Assert.Equal(csv.ReportOutputID, stored.ReportOutputID);
            Assert.NotEqual(csv.ReportOutputID, html.ReportOutputID);
        }

        [Fact]
        public void Failures_ComeBackAsFaults()
        {
            // An unknown report id, an unknown output id, and a definition without the NReport
            // wrapper all fault.
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.ExecuteReport(Run(9999, "csv", null))));
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.GetReportResult(9999)));
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.ImportReport(Encoding.UTF8.GetBytes("<Report/>"))));
        }

        [Fact]
        public void ImportAndExport_AnExportedPackageImportsAgainOverTheSameReport()
        {
            // The users are given as 3, 2, but the export lists them as 2, 3, so the exported
            // users come out sorted by id.
            var id = Import("Packaged", 3, 2);
            var exported = _services.Report(s => s.ExportReport(id));
            Assert.Equal(".nrl", exported.FileExtension);
            Assert.Equal("Packaged", exported.ReportName);
            var package = XDocument.Load(new MemoryStream(exported.ReportOutput)).Root;
            Assert.Equal("Packaged report", (string)package.Attribute("Description"));
            Assert.Equal(new[] { 2, 3 }, package.Elements("User").Select(u => (int)u.Attribute("Id")));
            // The definition is the package's last element, and its first ReportParameter
            // identifies it.
            Assert.Equal("Dept", package.Elements().Last().Descendants().First(e => e.Name.LocalName == "ReportParameter").Attribute("Name").Value);

            package.SetAttributeValue("Description", "changed");
            package.Elements("User").Where(u => (int)u.Attribute("Id") == 2).Remove();
            // The package is imported again with a new description and user 2 removed. It updates
            // the existing report in place, keeping its id and a single list entry, and user 2
            // loses access.
            var again = new MemoryStream();
            package.Save(again);
            Assert.Equal(NServiceCallStatus.Succeed, _services.Report(s => s.ImportReport(again.ToArray())).Status);

            var reports = _services.Report(s => s.GetAllReportList()).Reports.Where(r => r.Name == "Packaged").ToList();
            Assert.Equal(id, Assert.Single(reports).ReportID);
            Assert.Equal("changed", reports[0].Description);
            Assert.DoesNotContain(_services.Report(s => s.GetReportList("2")).Reports, r => r.Name == "Packaged");
        }

        [Fact]
        public void ReportLists_AllReports_AndForAUserThoseGivenToHim_ExceptForAnAdministrator()
        {
            // Report 1 goes to user 2 and report 2 to user 3 only.
            Import("ForUser", 2);
            Import("ForOther", 3);
            var all = _services.Report(s => s.GetAllReportList()).Reports.Select(r => r.Name).ToList();
            Assert.Contains("ForUser", all);
            Assert.Contains("ForOther", all);

            var user = _services.Report(s => s.GetReportList("2")).Reports.Select(r => r.Name).ToList();
            Assert.Contains("ForUser", user);
            Assert.DoesNotContain("ForOther", user);
            // User "1" is the administrator and gets the full list in the same order. An unknown
            // user faults instead of getting an empty list.
            Assert.Equal(all, _services.Report(s => s.GetReportList("1")).Reports.Select(r => r.Name).ToList());
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.GetReportList("99")));
        }

        [Fact]
        public void SourceAndParameters_OfTheStoredReport_OrOfTheSourceGiven()
        {
            var id = Import("Sourced");
            var source = _services.Report(s => s.GetReportNrlFile(id)).ReportFile;
            // The stored source is exactly the package that was imported, with no normalising.
            Assert.Equal(Package("Sourced", "Sourced report"), source);

            // Without RdlSource, the parameters are read from the stored definition, including
            // prompt and default value.
            var parameter = Assert.Single(_services.Report(s => s.GetReportParameters(new ReportServiceParametersRequest { ReportId = id })).Parameters);
            Assert.Equal("Dept", parameter.Name);
            Assert.Equal("String", parameter.DataType);
            Assert.Equal("Department", parameter.Prompt);
            Assert.Equal("HR", parameter.DefaultValue);

            // Renaming the parameter and changing its type shows that a given RdlSource is parsed
            // in place of the stored report.
            var given = Rdl.Replace("Name=\"Dept\"", "Name=\"Year\"").Replace("<DataType>String", "<DataType>Integer");
            var other = Assert.Single(_services.Report(s => s.GetReportParameters(new ReportServiceParametersRequest { ReportId = id, RdlSource = given })).Parameters);
            Assert.Equal("Year", other.Name);
            Assert.Equal("Integer", other.DataType);
        }

        [Fact]
        public void GetUser_GivesTheSsoUser()
        {
            // GetUser takes the user code as a string and faults for an unknown code.
            var user = _services.Report(s => s.GetUser("1")).User;
            Assert.Equal("admin", user.UserName);
            Assert.Equal("1", user.Code);
            Assert.True(user.IsAdmin);
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.GetUser("99")));
        }

        [Fact]
        public void VerifyUser_ChecksThePasswordThroughSso()
        {
            // The password is checked by the SSO service. A wrong password faults rather than
            // returning a null user.
            var user = _services.Report(s => s.VerifyUser("user", "user")).User;
            Assert.Equal(2, user.Id);
            Assert.Equal("Deneme", user.Name);
            Assert.False(user.IsAdmin);
            Assert.Throws<FaultException<ExceptionDetail>>(() => _services.Report(s => s.VerifyUser("user", "wrong")));
        }
    }
}
