/*
 * Drives the self-service change-request controllers on the shared host. It checks that each
 * request is stored as a temp copy, while the record read through the employee routes keeps its
 * earlier values. The first test writes real values first. It then posts requests for identity, a
 * foreign language and a new driver licence, reads the root DTOs that pair Real with Temp, and
 * ends with the change mail. The second test repeats the pattern for two employees, building each
 * controller with the employee id. It then splits the mail into sections to prove that only fields
 * differing from the real copy are listed.
 */
using System.Linq;
using System.Web.Http.Results;
using HR.Rest.WebApi.Controllers.v1.B2E;
using HR.Rest.WebApi.Controllers.v1.Employee;
using HRRest.Tests;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>
    /// Self-service change requests: what the employee asks for is kept as a temp copy beside the
    /// real record, which stays as it was; the change mail lists the requested values.
    /// </summary>
    public class ChangeRequestTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Host shared by every test in the class through IClassFixture; xUnit creates it once and
        /// hands it to each new test instance.
        /// </summary>
        private readonly HostFixture _host;

        public ChangeRequestTests(HostFixture host)
        {
            _host = host;
        }

        [Fact]
        public void A_requested_change_stays_apart_from_the_real_record_and_is_mailed()
        {
            // Writes the real identity first through the employee route with id 0, which
            // EmployeeTests shows resolves to the signed-in employee, so the later request has a
            // real FathersName of Ali to differ from.
            SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Patch(0, new EmployeeIdentityDTO { FathersName = "Ali", PlaceOfBirth = "Izmir" });

            // A request carrying the signed-in employee's own code is accepted; PlaceOfBirth
            // repeats the real value on purpose so the mail must leave it out.
            Assert.IsType<OkResult>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity").Post(new B2EIdentityDTO { EmployeeCode = SignedIn.EmployeeId, FathersName = "Veli", PlaceOfBirth = "Izmir" }));
            // A request naming employee code 7 instead of the signed-in employee is answered with
            // BadRequest.
            Assert.IsType<BadRequestResult>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity").Post(new B2EIdentityDTO { EmployeeCode = 7 }));

            // The root pairs the Real record with the Temp request; once a request is stored,
            // FromReal is expected to be false.
            var identity = (B2EIdentityRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity/root").GetRoot());
            Assert.False(identity.FromReal);
            Assert.Equal("Ali", identity.Real.FathersName);
            Assert.Equal("Veli", identity.Temp.FathersName);
            // Reading through the employee route still gives Ali, so posting the request did not
            // touch the real record.
            Assert.Equal("Ali", ((EmployeeIdentityDTO)EmployeeTests.Content<object>(SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Get(0))).FathersName);

            // The languages are real on the employee's row.
            Assert.IsType<OkResult>(SignedIn.Controller<EmployeeLanguageController>(_host, "employees/500/language").Patch(SignedIn.EmployeeId, new Dorlevel.HR.DTO.Employee.EmployeeLanguageDTO { Language1Code = 1, Language1ReadingCode = 3 }));
            // Only Temp is set for Language1; the real reading level of 3 written just before must
            // survive this save.
            SignedIn.Controller<B2EForeignLanguageController>(_host, "b2eforeignlanguage/root").SaveOrUpdate(new B2EForeignLanguagesRootDTO { EmployeeCode = SignedIn.EmployeeId, Language1 = new B2EForeignLanguageRootDTO { Temp = new B2EForeignLanguageDTO { LanguageCode = 1, ReadingLevelCode = 4 } } });
            var languages = (B2EForeignLanguagesRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EForeignLanguageController>(_host, "b2eforeignlanguage/root").GetRoot());
            Assert.Equal(3, languages.Language1.Real.ReadingLevelCode);
            Assert.Equal(4, languages.Language1.Temp.ReadingLevelCode);
            // Language2 was never written, so its Real has no language code and its Temp is the
            // very same instance (Assert.Same), not merely an equal copy.
            Assert.Null(languages.Language2.Real.LanguageCode);
            Assert.Same(languages.Language2.Real, languages.Language2.Temp);

            // Driver licences: a new licence is a temp of its own, updated by its id.
            var licences = SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/save");
            // A licence saved without an id has no real counterpart, so it appears in the roots
            // with Real null; Single below also asserts there is exactly one such root.
            Assert.IsType<OkResult>(licences.SaveTemp(new B2EDriversLicenseDTO { LicenseTypeCode = 2, DocumentNumber = "A-1" }));
            var roots = (System.Collections.Generic.List<B2EDriversLicenseRootDTO>)EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/roots").GetRoots());
            var temp = roots.Single(r => r.Real == null).Temp;
            temp.DocumentNumber = "A-2";
            // UpdateTemp finds the temp by its Id, which is why the object read back from the
            // roots is edited and sent rather than a new DTO.
            SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/update").UpdateTemp(temp);
            Assert.Equal("A-2", ((B2EDriversLicenseDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/" + temp.Id).GetTemp(temp.Id))).DocumentNumber);

            // The mail lists each changed field as "Name: old -> new", for example FathersName
            // going from Ali to Veli and ReadingLevelCode from 3 to 4.
            var mail = SignedIn.ChangeMail(_host, SignedIn.EmployeeId);
            Assert.Contains("To: hr@example.test", mail);
            Assert.Contains("FathersName: Ali -> Veli", mail);
            Assert.Contains("ReadingLevelCode: 3 -> 4", mail);
            // PlaceOfBirth was Izmir in both the real and the temp copy, so an unchanged field
            // yields no line at all.
            Assert.DoesNotContain("PlaceOfBirth", mail);
        }

        [Fact]
        public void Records_written_through_the_employee_routes_are_the_real_copies_beside_the_requested_ones()
        {
            // Runs the same checks for two employees in one host; every value embeds e, so one
            // employee's data cannot satisfy the other's assertions.
            foreach (var e in new[] { SignedIn.EmployeeId, SignedIn.OtherEmployeeId })
            {
                var records = "employees/" + e;
                Assert.IsType<OkResult>(SignedIn.Controller<EmployeeBankAccountController>(_host, records + "/bank_account").Patch(e, new Dorlevel.HR.DTO.Employee.EmployeeBankAccountDTO { BankAccount1BankCode = "B1", BankAccount1AccountNo = "1" + e, BankAccount1Iban = "TR" + e }));
                Assert.IsType<OkResult>(SignedIn.Controller<EmployeeBodySizeController>(_host, records + "/body_size").Patch(e, new Dorlevel.HR.DTO.Employee.EmployeeBodySizeDTO { Height = "170", Weight = "W" + e }));
                Assert.IsType<OkResult>(SignedIn.Controller<EmployeeCommunicationController>(_host, records + "/communication").Patch(e, new Dorlevel.HR.DTO.Employee.EmployeeCommuncationDTO { WorkEmail = e + "@example.test", WorkGSM = "0532" + e }));
                // The real licence is created through the employee route; its Id from the Created
                // result is reused below to tie a temp to that licence.
                var licence = Assert.IsType<CreatedNegotiatedContentResult<Dorlevel.HR.DTO.Employee.EmployeeDriverLicenseDTO>>(SignedIn.Controller<EmployeeDriverLicenseController>(_host, records + "/driver_licenses")
                    .Post(e, new Dorlevel.HR.DTO.Employee.EmployeeDriverLicenseDTO { EmployeeId = e, LicenseTypeCode = 2, DocumentNumber = "D" + e })).Content.Id;

                // AccountNo differs from the real one ("2"+e against "1"+e) while BankCode and
                // Iban match, so only AccountNo should reach the mail.
                SignedIn.Controller<B2EBankAccountController>(_host, "b2ebankaccount/root", e).SaveOrUpdate(new B2EBankAccountsRootDTO { EmployeeCode = e, BankAccount1 = new B2EBankAccountRootDTO { Temp = new B2EBankAccountDTO { BankCode = "B1", AccountNo = "2" + e, Iban = "TR" + e } } });
                // Weight differs (V against W) while Height stays 170.
                SignedIn.Controller<B2EBodySizesController>(_host, "b2ebodysizes/root", e).SaveOrUpdate(new B2EBodySizesRootDTO { EmployeeCode = e, Temp = new B2EBodySizesDTO { EmployeeId = e, Height = "170", Weight = "V" + e } });
                // WorkEmail equals the real value; only WorkGSM differs (0555 against 0532).
                SignedIn.Controller<B2ECommunicationController>(_host, "b2ecommunication", e).Post(new B2ECommunicationDTO { EmployeeCode = e, WorkEmail = e + "@example.test", WorkGSM = "0555" + e });
                // SaveTempFromReal takes the real licence's Id, so the temp belongs to that
                // licence instead of standing alone as in the first test.
                SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/save_from_real", e).SaveTempFromReal(new B2EDriversLicenseDTO { Id = licence, LicenseTypeCode = 2, DocumentNumber = "E" + e });

                var accounts = (B2EBankAccountsRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EBankAccountController>(_host, "b2ebankaccount/root", e).GetRoot());
                var sizes = (B2EBodySizesRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EBodySizesController>(_host, "b2ebodysizes/root", e).GetRoot());
                var communication = (B2ECommunicationRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2ECommunicationController>(_host, "b2ecommunication/root", e).GetRoot());
                // Single(r => r.Real != null) expects exactly one licence root with a real copy
                // for each employee.
                var licences = ((System.Collections.Generic.List<B2EDriversLicenseRootDTO>)EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/roots", e).GetRoots())).Single(r => r.Real != null);
                // Real and temp values alternate in both arrays; for an employee 42 the first pair
                // would be "142" and "242".
                Assert.Equal(new[] { "1" + e, "2" + e, "W" + e, "V" + e, "0532" + e, "0555" + e, "D" + e, "E" + e }, new[] { accounts.BankAccount1.Real.AccountNo, accounts.BankAccount1.Temp.AccountNo,
                    sizes.Real.Weight, sizes.Temp.Weight, communication.Real.WorkGSM, communication.Temp.WorkGSM, licences.Real.DocumentNumber, licences.Temp.DocumentNumber });
                // The real side of the licence root is the licence created above.
                Assert.Equal(licence, licences.Real.Id);

                // Only the fields that differ from the real copy are listed.
                var lines = SignedIn.ChangeMail(_host, e).Split('\n').Select(l => l.TrimEnd('\r')).ToList();
                // changes(kind) finds the header line "kind:", skips it and takes the following
                // lines indented by two spaces, stopping at the first line that is not indented; a
                // missing header gives an empty array.
                System.Func<string, string[]> changes = kind => lines.SkipWhile(l => l != kind + ":").Skip(1).TakeWhile(l => l.StartsWith("  ")).ToArray();
                // Each section must hold exactly one line, which proves the matching BankCode and
                // Iban were left out.
                Assert.Equal(new[] { "  AccountNo: 1" + e + " -> 2" + e }, changes("BankAccount 1"));
                Assert.Equal(new[] { "  Weight: W" + e + " -> V" + e }, changes("BodySizes"));
                Assert.Equal(new[] { "  WorkGSM: 0532" + e + " -> 0555" + e }, changes("Communication"));
                // Licence sections are headed by the real licence id, for example "DriversLicense
                // 12:" for licence 12.
                Assert.Equal(new[] { "  DocumentNumber: D" + e + " -> E" + e }, changes("DriversLicense " + licence));
            }
        }
    }
}
