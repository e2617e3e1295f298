using System.IO;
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
        private readonly HostFixture _host;

        public ChangeRequestTests(HostFixture host)
        {
            _host = host;
        }

        [Fact]
        public void A_requested_change_stays_apart_from_the_real_record_and_is_mailed()
        {
            SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Patch(0, new EmployeeIdentityDTO { FathersName = "Ali", PlaceOfBirth = "Izmir" });

            Assert.IsType<OkResult>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity").Post(new B2EIdentityDTO { EmployeeCode = SignedIn.EmployeeId, FathersName = "Veli", PlaceOfBirth = "Izmir" }));
            Assert.IsType<BadRequestResult>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity").Post(new B2EIdentityDTO { EmployeeCode = 7 }));

            var identity = (B2EIdentityRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EIdentityController>(_host, "b2eidentity/root").GetRoot());
            Assert.False(identity.FromReal);
            Assert.Equal("Ali", identity.Real.FathersName);
            Assert.Equal("Veli", identity.Temp.FathersName);
            Assert.Equal("Ali", ((EmployeeIdentityDTO)EmployeeTests.Content<object>(SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Get(0))).FathersName);

            var bank = new B2EBankAccountsRootDTO { EmployeeCode = SignedIn.EmployeeId, BankAccount2 = new B2EBankAccountRootDTO { Temp = new B2EBankAccountDTO { BankCode = "B1", AccountNo = "12345", Iban = "TR000000000000000000012345" } } };
            Assert.IsType<OkNegotiatedContentResult<B2EBankAccountsRootDTO>>(SignedIn.Controller<B2EBankAccountController>(_host, "b2ebankaccount/root").SaveOrUpdate(bank));
            var accounts = (B2EBankAccountsRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EBankAccountController>(_host, "b2ebankaccount/root").GetRoot());
            Assert.Null(accounts.BankAccount1.Temp);
            Assert.Null(accounts.BankAccount2.Real);
            Assert.Equal("12345", accounts.BankAccount2.Temp.AccountNo);

            // The languages are real on the employee's row.
            Assert.IsType<OkResult>(SignedIn.Controller<EmployeeLanguageController>(_host, "employees/500/language").Patch(SignedIn.EmployeeId, new Dorlevel.HR.DTO.Employee.EmployeeLanguageDTO { Language1Code = 1, Language1ReadingCode = 3 }));
            SignedIn.Controller<B2EForeignLanguageController>(_host, "b2eforeignlanguage/root").SaveOrUpdate(new B2EForeignLanguagesRootDTO { EmployeeCode = SignedIn.EmployeeId, Language1 = new B2EForeignLanguageRootDTO { Temp = new B2EForeignLanguageDTO { LanguageCode = 1, ReadingLevelCode = 4 } } });
            var languages = (B2EForeignLanguagesRootDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EForeignLanguageController>(_host, "b2eforeignlanguage/root").GetRoot());
            Assert.Equal(3, languages.Language1.Real.ReadingLevelCode);
            Assert.Equal(4, languages.Language1.Temp.ReadingLevelCode);
            Assert.Null(languages.Language2.Real.LanguageCode);
            Assert.Null(languages.Language2.Temp);

            // Driver licences: a new licence is a temp of its own, updated by its id.
            var licences = SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/save");
            Assert.IsType<OkResult>(licences.SaveTemp(new B2EDriversLicenseDTO { LicenseTypeCode = 2, DocumentNumber = "A-1" }));
            var roots = (System.Collections.Generic.List<B2EDriversLicenseRootDTO>)EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/roots").GetRoots());
            var temp = roots.Single().Temp;
            Assert.Null(roots.Single().Real);
            temp.DocumentNumber = "A-2";
            SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/update").UpdateTemp(temp);
            Assert.Equal("A-2", ((B2EDriversLicenseDTO)EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/temps/" + temp.Id).GetTemp(temp.Id))).DocumentNumber);
            Assert.Null(EmployeeTests.Content<object>(SignedIn.Controller<B2EDriversLicenseController>(_host, "b2edriverslicense/reals/" + temp.Id).GetReal(temp.Id)));

            Assert.IsType<OkResult>(SignedIn.Controller<B2EPersonalInformationController>(_host, "b2epersonalinformation/send-change-mail").SendChangeMail());
            var mail = File.ReadAllText(Directory.GetFiles(SignedIn.MailFolder, "*.eml").Single());
            Assert.Contains("To: hr@example.test", mail);
            Assert.Contains("FathersName: Ali -> Veli", mail);
            Assert.Contains("AccountNo:  -> 12345", mail);
            Assert.Contains("ReadingLevelCode: 3 -> 4", mail);
            Assert.DoesNotContain("PlaceOfBirth", mail);
        }
    }
}
