/*
 * Each name has an explicit number from 1 to 48, assigned in ordinal order of the names, with
 * uppercase before lowercase. Because licence checks compare these numbers, changing a value
 * changes which licence module an attribute asks for. A new name therefore needs the next unused
 * number rather than a place in the sequence. Names that differ only by case, such as HR and Hr or
 * COMPETENCE and Common, stay distinct members with distinct values, and 0 names no member.
 */
namespace HR.Rest.Core.Security
{
    /// <summary>
    /// Modules that [SsoLicenseAuthorize] asks the SSO licence for; TigerHrSsoLicense compares the
    /// value with the licence's module ids.
    /// </summary>
    public enum SsoModule
    {
        Absence = 1,
        AyarlarRolGenelTanimlarDiger = 2,
        B2E = 3,
        B2eDebitManagement = 4,
        B2eEducationManagement = 5,
        COMPETENCE = 6,
        CURRENT_ACCOUNTING_AND_HR_MANAGEMENT = 7,
        Common = 8,
        CommonModule = 9,
        Common_LeaveAbsence = 10,
        Companies = 11,
        CompanyDocuments = 12,
        Debit = 13,
        DebitSystemIntegration = 14,
        Debits = 15,
        Education = 16,
        Employee = 17,
        EmployeeCenter = 18,
        EmployeeModule = 19,
        GenelTanim = 20,
        HR = 21,
        HREmployee = 22,
        HRMDetayTanim = 23,
        HRMemPersonelFinans = 24,
        HRPersonel = 25,
        HRR = 26,
        HR_Temel = 27,
        Hr = 28,
        IDP = 29,
        Ik = 30,
        MOB = 31,
        Module34022 = 32,
        Module_HR = 33,
        OES = 34,
        Okul = 35,
        Organization = 36,
        PayrollManagement = 37,
        Performance = 38,
        PerformanceManagement = 39,
        PersonelFinans = 40,
        PersonelTemelModulu = 41,
        Personnel = 42,
        PersonnelStockTracking = 43,
        Profile = 44,
        School = 45,
        SchoolInternshipManagement = 46,
        hr_b2e = 47,
        uygulamaSon39 = 48
    }
}
