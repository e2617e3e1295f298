/*
 * Runs each job of the program end to end through the business classes, from schema versioning and
 * setup settings through both login paths, single and bulk consents, documents, form validation,
 * anonymisation and default masks. Nearly every test starts with KvkkDatabase.Fresh, or Connect
 * for the HR edition, so the assertions lean on its seeded data: work area 001, users admin and
 * user, and employees S001 and S002 in firm 1. Consent builds the consent records the tests save.
 * Refusal and Field reach private members of the forms by reflection, so renaming a designer field
 * or ValidateForm breaks them at run time, not at compile time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Data.SqlClient;
using Dapper;
using KVKK.Lib.Helpers;
using KVKK.Business.Common;
using KVKK.Business.Employee;
using KVKK.Business.File;
using KVKK.Business.Login;
using KVKK.Business.Permission;
using KVKK.Business.Settings;
using KVKK.DataAccess;
using KVKK.DataAccess.Version;
using KVKK.Entity.Permission;
using KVKK.Helpers;
using KVKK.Lib.Constants;
using KVKK.Lib.Exceptions;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Domain.Settings;
using KVKK.Objects.Enums;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using Xunit;

namespace KVKK.Tests
{
    /// <summary>One test a job of the KVKK program, business → DAO → SQL Server stand-in.</summary>
    public class JobTests
    {
        /// <summary>
        /// Start is exactly one year before end, with the permission flag set. A past end gives an
        /// expired consent, which the anonymisation tests need: end = today minus one day gives
        /// start = that day one year earlier.
        /// </summary>
        private static PermissionDTO Consent(string employeeId, int modelId, DateTime end)
        {
            return new PermissionDTO { EmployeeId = employeeId, ModelId = modelId, PersonalDataPermission = true, PermissionStartDate = end.AddYears(-1), PermissionEndDate = end, Description = "test" };
        }

        [Fact]
        public void ScriptManager_CreatesTheSchemaOnceAndRecordsTheVersionPerWorkArea()
        {
            KvkkDatabase.Fresh();
            // The test expects this call to create the schema and record exactly one version row,
            // for work area 001, at the program's version constant. The person count of 3 shows
            // that the seed rows were loaded as well.
            KVKK.Business.Integration.PayrollIntegration.Instance.ManageScriptVersion();

            var versions = new VersionRepository().GetAll();
            Assert.Equal("001", versions.Single().WorkArea);
            Assert.Equal(KVKKConstants.KVKKVersion, versions.Single().Version);
            Assert.Equal(3, KvkkDatabase.Scalar<int>("SELECT COUNT(*) FROM LH_001_PERSON"));
        }

        [Fact]
        public void Configuration_ListsWorkAreasAndWritesTheSetupSettings()
        {
            KvkkDatabase.Fresh();
            // Work areas are listed by the configured connection string, and on a fresh database
            // only 001 is expected.
            var areas = new WorkAreaBusiness().GetAllAsSelectListWithConnectionString(KVKK.Lib.Configuration.AppConfiguration.KvkkConnectionString);
            Assert.Equal("001", areas.Single().Value);

            // The settings writer is expected to find its file under the PROGRAMFILES(X86)
            // variable, so that variable is pointed at a unique temp folder. The variable is
            // process-wide and is not restored afterwards.
            var programFiles = Path.Combine(Path.GetTempPath(), "kvkk-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(programFiles, "Contoso", KVKKConstants.KVKKDefaultFolderName));
            Environment.SetEnvironmentVariable("PROGRAMFILES(X86)", programFiles);
            // Only ProductType and WorkArea are set, and the test checks just that the written XML
            // holds the work area text.
            ConfigurationHelper.UpdateSetupSettingsXml(new KVKKSetupSettings { ProductType = "1", WorkArea = "001" });
            var xml = File.ReadAllText(Path.Combine(programFiles, "Contoso", KVKKConstants.KVKKDefaultFolderName, KVKKConstants.KVKKDefaultSetingsFileName));
            Assert.Contains("001", xml);
        }

        [Fact]
        public void Login_BP_ChecksThePasswordAndTheKvkkRight()
        {
            KvkkDatabase.Fresh();
            var login = new LoginBusiness();

            // A successful DoLogin returns true and sets UserModel.CurrentUser. A wrong password
            // and a user without the module right both throw a plain Exception, told apart only by
            // the message text.
            Assert.True(login.DoLogin("admin", "admin"));
            Assert.Equal(1, UserModel.CurrentUser.Id);
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", Assert.Throws<Exception>(() => login.DoLogin("admin", "wrong")).Message);
            Assert.Equal("Kullanıcının KVKK modülü için yetkisi bulunmamaktadır.", Assert.Throws<Exception>(() => login.DoLogin("user", "user")).Message);
            // ValidateUser returns the message instead of throwing, and an empty password is
            // reported before any database check is shown.
            Assert.Equal("Şifre boş olamaz.", login.ValidateUser("admin", ""));
        }

        [Fact]
        public void Login_Sso_ChecksTheEncryptedUserAndTheModuleRight()
        {
            // The HR editions keep users in the SSO catalog DORLEVEL and rights in the product's
            // tables; the test stands in for that product database.
            KvkkDatabase.Connect(ProductTypeEnum.DorlevelHR);
            // SSO users live in their own catalog, reached through a separate connection. Names
            // and passwords are stored in the form SecurityHelper produces, and the test expects
            // the login to match them from plain input.
            using (var connection = new SqlConnection("Data Source=.;Initial Catalog=DORLEVEL"))
            {
                connection.Open();
                connection.Execute("CREATE TABLE SSOUSER (ID int, USERNAME nvarchar(100), PASSWORD nvarchar(100))");
                connection.Execute("INSERT INTO SSOUSER VALUES (5, @u, @p), (6, @u2, @p)", new { u = SecurityHelper.GetEnryptedUsername("ayse"), u2 = SecurityHelper.GetEnryptedUsername("ali"), p = SecurityHelper.GetEnryptedPassword("secret") });
            }
            // Scalar runs statements that return nothing here; only their effect on the database
            // matters.
            KvkkDatabase.Scalar<int>("CREATE TABLE TBLKULLANP (ISYERI int, KULLANICI_NO int, SSOUSERID int)");
            KvkkDatabase.Scalar<int>("CREATE TABLE TBLKULLANPROGP (ISYERI int, KULLANICI_NO int, MODUL_NO int, PROGRAM_NO int, SORGU char(1), KAYIT char(1), DUZELTME char(1), SILME char(1))");
            KvkkDatabase.Scalar<int>("INSERT INTO TBLKULLANP VALUES (1, 10, 5), (1, 11, 6)");
            // Both users have rows in the rights table, but with different module and program
            // numbers. The test expects only user 10's row (SSO id 5) to count as the module
            // right, so user 11 (SSO id 6) is refused.
            KvkkDatabase.Scalar<int>("INSERT INTO TBLKULLANPROGP VALUES (1, 10, 401, 40, 'E', 'H', 'H', 'H'), (1, 11, 301, 267, 'E', 'E', 'E', 'E')");
            var login = new LoginBusiness();

            Assert.True(login.DoLogin("ayse", "secret"));
            Assert.Equal(5, UserModel.CurrentUser.Id);
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", Assert.Throws<Exception>(() => login.DoLogin("ayse", "wrong")).Message);
            Assert.Equal("Kullanıcının KVKK modülü için yetkisi bulunmamaktadır.", Assert.Throws<Exception>(() => login.DoLogin("ali", "secret")).Message);
        }

        [Fact]
        public void SingleEmployeeConsents_LookupAddUpdateDelete_WithLogRows()
        {
            KvkkDatabase.Fresh();
            // S001 is a seeded employee. The lookup is by registration id because the consent
            // calls take EmployeeId.
            var employee = new EmployeeBusiness().GetAll().Single(e => e.RegistrationId == "S001");
            Assert.Equal("Ayşe Yılmaz", employee.EmployeeNameSurname);

            var business = new PermissionBusiness();
            business.Save(Consent(employee.EmployeeId, 2, DateTime.Today.AddYears(1)));
            var saved = business.GetByEmployeeId(employee.EmployeeId).Single();
            // After a consent for model 2 is saved, that model's row in the add grid reports
            // HasPermission.
            Assert.True(business.GetAddPermissionGridList(employee.EmployeeId).Single(g => g.ModelId == 2).HasPermission);

            saved.Description = "changed";
            // A cancel date is set too, so the update path is tested with it filled.
            saved.PermissionCancelDate = DateTime.Today;
            business.Update(saved);
            Assert.Equal("changed", business.GetById(saved.Id).Description);

            business.Delete(saved);
            Assert.Empty(business.GetByEmployeeId(employee.EmployeeId));
            // The three log operations are expected in this order, one row each. The whole log
            // table is read, so this relies on Fresh leaving it empty.
            Assert.Equal(new[] { "EKLEME", "GUNCELLEME", "SILME" }, BaseDAO.GetAll<PermissionLogEntity>().Select(l => l.Operation));
        }

        private static string Refusal(System.Windows.Forms.Form form)
        {
            // ValidateForm is private. Invoke wraps anything it throws in
            // TargetInvocationException, so this helper unwraps InnerException, requires it to be
            // a ValidationException and returns its message.
            var validate = form.GetType().GetMethod("ValidateForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return Assert.IsType<ValidationException>(Assert.Throws<System.Reflection.TargetInvocationException>(() => validate.Invoke(form, null)).InnerException).Message;
        }

        private static T Field<T>(object form, string name)
        {
            // If no field has this name, GetField returns null and the call fails with
            // NullReferenceException, not a clear message.
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ConsentForms_RefuseAStartOrEndDateWhoseCheckBoxIsCleared()
        {
            KvkkDatabase.Fresh();
            using (var add = new KVKK.Forms.AddPermissionForm(new EmployeeLookupDTO { EmployeeId = "1", EmployeeNameSurname = "Ayşe Yılmaz" }))
            {
                add.Show();
                // Ticking the first row selects a consent, so validation reaches the dates. The
                // start date is refused first, and only once it is set is the missing end date
                // refused, so start is checked before end.
                Field<RadGridView>(add, "radGridPermissionRecord").Rows[0].Cells[0].Value = true;
                Assert.Equal("İzin Başlangıç Tarihi boş olamaz.", Refusal(add));
                Field<RadDateTimePicker>(add, "radDateTimePickerPermissionStartDate").NullableValue = DateTime.Today;
                Assert.Equal("İzin Bitiş Tarihi boş olamaz.", Refusal(add));
            }

            var business = new PermissionBusiness();
            business.Save(Consent("1", 2, DateTime.Today.AddYears(1)));
            // The update form is opened by the id of a saved consent, so its date pickers start
            // filled from that record.
            using (var update = new KVKK.Forms.UpdatePermissionForm(business.GetByEmployeeId("1").Single().Id))
            {
                update.Show();
                // Clearing the picker's check box, not its value, is what the update form treats
                // as an empty start date.
                Field<RadDateTimePicker>(update, "radDateTimePickerPermissionStartDate").Checked = false;
                Assert.Equal("İzin Başlangıç Tarihi boş olamaz.", Refusal(update));
            }
        }

        [Fact]
        public void EmployeeDocuments_UploadListDownloadDelete_AndRejectOver20MB()
        {
            KvkkDatabase.Fresh();
            // A unique temp folder keeps parallel or repeated runs from sharing files.
            var folder = Path.Combine(Path.GetTempPath(), "kvkk-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "cv.pdf");
            // The bytes include 0 and 255, so the round trip shows the content comes back as raw
            // bytes, unchanged.
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 0, 255 });
            var business = new FileBusiness();

            business.Save("1", path);
            var row = business.GetFileManagementGridByEmployeeId("1").Single();
            // The grid shows the file name without its folder.
            Assert.Equal("cv.pdf", row.FileNameDisplay);
            Assert.Equal(new byte[] { 1, 2, 3, 0, 255 }, business.Get(row.FileId).Content);
            business.Delete(row.FileId);
            Assert.Empty(business.GetFileManagementGridByEmployeeId("1"));

            var big = Path.Combine(folder, "big.bin");
            using (var stream = File.Create(big))
                stream.SetLength(20 * 1024 * 1024 + 1);
            Assert.Throws<ValidationException>(() => business.Save("1", big));
        }

        [Fact]
        public void BulkConsents_FilterAddUpdateDeleteAndExport()
        {
            KvkkDatabase.Fresh();
            var filter = new MultiplePermissionFilterDTO { FirmCode = 1, EmployeeActiveStatus = EmployeeActiveStatusEnum.Active };
            var employees = new EmployeeBusiness().GetMultipleAddPermissionEmployeeGridList(filter);
            // Active employees of firm 1 are S001 and S002. OrderBy makes the check independent of
            // the order the grid returns them in.
            Assert.Equal(new[] { "S001", "S002" }, employees.Select(e => e.RegistrationId).OrderBy(x => x));

            var business = new PermissionBusiness();
            // SaveOrUpdate runs twice per employee for the same model 3. The grid later holds two
            // rows, both with the second end date, so the second call updated each consent rather
            // than adding one.
            foreach (var employee in employees)
                business.SaveOrUpdate(Consent(employee.EmployeeId, 3, DateTime.Today.AddYears(1)));
            foreach (var employee in employees)
                business.SaveOrUpdate(Consent(employee.EmployeeId, 3, DateTime.Today.AddYears(2)));

            var grid = business.GetMultiplePermissionGrid(filter);
            Assert.Equal(2, grid.Count);
            Assert.All(grid, g => Assert.Equal(DateTime.Today.AddYears(2), g.PermissionEndDate));
            // FirmName comes from the firm joined into the grid, not from the consent itself.
            Assert.Equal("Demo Firma", grid[0].FirmName);

            var radGrid = new RadGridView { DataSource = grid };
            // ExportToExcel returns the path of the written workbook. An .xlsx is a zip package,
            // so the first worksheet's XML is read straight from the archive to find the firm
            // name, and the file is deleted afterwards.
            var file = ExcelHelper.ExportToExcel(new GridViewSpreadExport(radGrid), "kvkk-test-" + Guid.NewGuid().ToString("N"));
            using (var zip = ZipFile.OpenRead(file))
            using (var reader = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                Assert.Contains("Demo Firma", reader.ReadToEnd());
            File.Delete(file);

            foreach (var row in grid)
                business.Delete(business.GetById(row.Id));
            Assert.Empty(business.GetMultiplePermissionGrid(filter));
        }

        [Fact]
        public void Anonymisation_MasksTheProductFieldsOfExpiredConsents_FlagsAndLogs()
        {
            KvkkDatabase.Fresh();
            var business = new PermissionBusiness();
            // Employee 1's consent ended yesterday and employee 2's ends next year, so only the
            // first shows in the anonymisation grid.
            business.Save(Consent("1", 2, DateTime.Today.AddDays(-1)));
            business.Save(Consent("2", 2, DateTime.Today.AddYears(1)));

            var expired = business.GetPermissionAnonymGrid(new PermissionFilterDTO());
            var row = expired.Single();
            Assert.Equal("1", row.EmployeeId);
            Assert.Equal("S001", row.RegistrationId);

            // MakeAnonymous overwrites the product columns mapped to model 2 with the text mask
            // "***". Employee 1's person row and his family row with RELATION 0 change, while
            // employee 2's name is untouched.
            business.MakeAnonymous(row.Id);

            Assert.Equal("***", KvkkDatabase.Scalar<string>("SELECT NAME FROM LH_001_PERSON WHERE LREF = 1"));
            Assert.Equal("***", KvkkDatabase.Scalar<string>("SELECT NAME FROM LH_001_FAMILY WHERE PERREF = 1 AND RELATION = 0"));
            Assert.Equal("Mehmet", KvkkDatabase.Scalar<string>("SELECT NAME FROM LH_001_PERSON WHERE LREF = 2"));
            var flagged = business.GetById(row.Id);
            Assert.True(flagged.IsAnonymous);
            // The record keeps who anonymised it, here the admin logged in by Fresh's setup.
            Assert.Equal("admin", flagged.AnonymousUser);
            Assert.Contains("ANONIMLESTIRME", BaseDAO.GetAll<PermissionLogEntity>().Select(l => l.Operation));
            // A second anonymisation of the same consent throws, so a record is anonymised at most
            // once.
            Assert.Throws<Exception>(() => business.MakeAnonymous(row.Id));
            // With IsAnonymous = true the grid lists the record just anonymised.
            Assert.Single(business.GetPermissionAnonymGrid(new PermissionFilterDTO { IsAnonymous = true }));
        }

        [Fact]
        public void Anonymisation_EveryBPCatalogField_RunsOnTheDemoDatabase()
        {
            KvkkDatabase.Fresh();
            var business = new PermissionBusiness();
            // One expired consent is saved for employee 1 per field in whatever catalog is
            // registered. The count of 108 below matches what the BP configurator registers in
            // CatalogTests.
            foreach (var model in ModelCatalogRepository.Model.GetAll())
                business.Save(Consent("1", model.Id, DateTime.Today.AddDays(-1)));

            // Failures are collected instead of thrown, so one run reports every field whose
            // update fails, as model id and message.
            var failed = new List<string>();
            foreach (var row in business.GetPermissionAnonymGrid(new PermissionFilterDTO()))
            {
                try { business.MakeAnonymous(row.Id); }
                catch (Exception ex) { failed.Add(row.ModelId + ": " + ex.Message); }
            }

            Assert.Empty(failed);
            Assert.Equal(108, business.GetPermissionAnonymGrid(new PermissionFilterDTO { IsAnonymous = true }).Count);
            // The date column gets the date mask and text columns get "***". Row LREF 2 keeps
            // "daddy 2", so each update is limited by its field's where clause, not applied to the
            // whole table.
            Assert.Equal(new DateTime(1900, 1, 1), KvkkDatabase.Scalar<DateTime>("SELECT BIRTHDATE FROM LH_001_PERIDINF WHERE LREF = 1"));
            Assert.Equal("***", KvkkDatabase.Scalar<string>("SELECT DADDY FROM LH_001_PERIDINF WHERE LREF = 4"));
            Assert.Equal("***", KvkkDatabase.Scalar<string>("SELECT EXP1 FROM LH_001_CONTACT WHERE TYP = -1 AND LNNR = 10 AND CARDREF = 1"));
            Assert.Equal("daddy 2", KvkkDatabase.Scalar<string>("SELECT DADDY FROM LH_001_PERIDINF WHERE LREF = 2"));
        }

        [Fact]
        public void DefaultMasks_AreStoredInOneRow()
        {
            KvkkDatabase.Fresh();
            var business = new AnonymousDefinitionBusiness();
            var definition = business.GetFirst();
            definition.TextMask = "XXX";
            definition.NumericMask = 9;
            // Changing the loaded definition and saving updates its row.
            business.SaveOrUpdate(definition);
            // A new DTO without an id still lands on the same row: after both saves the table
            // holds one row, with the last values.
            business.SaveOrUpdate(new AnonymousDefinitionDTO { TextMask = "YYY", NumericMask = 7, DateMask = new DateTime(1901, 1, 1) });

            Assert.Equal("YYY", business.GetFirst().TextMask);
            Assert.Equal(1, KvkkDatabase.Scalar<int>("SELECT COUNT(*) FROM KVKK_ANONIMTANIMLAR"));
        }
    }
}
