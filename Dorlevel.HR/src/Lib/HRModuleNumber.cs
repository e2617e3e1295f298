/*
 * Lists HR modules as enum values numbered from zero in declaration order, so inserting or
 * reordering members renumbers later ones.
 */
namespace Dorlevel.HR.Lib
{
    public enum HRModuleNumber
    {
        Rest,
        Employee,
        NetHREmployeeCount,
        B2E,
        AbsenceMan,
        SurveyTest,
        RecruitPortal,
        SafetyAndHealth,
        OrganizationMan,
        Education,
        Performance,
        Recruit,
        Payroll,
        SafetyAndHealthWithEmployee,
    }
}
