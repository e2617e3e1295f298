// Stand-in for the safety system's HrIntegrationService contract, server side: the operations of
// SafetyHealthIntegration.IHrIntegrationService (027's generated client) that 027 calls, with the same
// names, actions and parameter names, so the client's messages reach them unchanged.
using System.ServiceModel;
using SafetyHealthIntegration;

namespace SafetyHealthService
{
    [ServiceContract(Name = "IHrIntegrationService", Namespace = "http://tempuri.org/")]
    public interface IHrIntegrationServiceHost
    {
        [OperationContract] OperationResult InsertCompany(AuthenticationData authenticationData, CompanyTemp company);
        [OperationContract] OperationResult UpdateCompany(AuthenticationData authenticationData, CompanyTemp company);
        [OperationContract] OperationResult DeleteCompany(AuthenticationData authenticationData, CompanyTemp company);
        [OperationContract] OperationResult InsertLocation(AuthenticationData authenticationData, LocationTemp location);
        [OperationContract] OperationResult UpdateLocation(AuthenticationData authenticationData, LocationTemp location);
        [OperationContract] OperationResult DeleteLocation(AuthenticationData authenticationData, LocationTemp location);
        [OperationContract] OperationResultOfLocationTempq7P8lEGZ GetLocation(AuthenticationData authenticationData, string locationId, string companyId);
        [OperationContract] OperationResult InsertPersonelJob(AuthenticationData authenticationData, PersonelJobTemp personelJob);
        [OperationContract] OperationResult UpdatePersonelJob(AuthenticationData authenticationData, PersonelJobTemp personelJob);
        [OperationContract] OperationResult DeletePersonelJob(AuthenticationData authenticationData, PersonelJobTemp personelJob);
        [OperationContract] OperationResult InsertPersonelTitle(AuthenticationData authenticationData, PersonelTitleTemp personelTitle);
        [OperationContract] OperationResult UpdatePersonelTitle(AuthenticationData authenticationData, PersonelTitleTemp personelTitle);
        [OperationContract] OperationResult DeletePersonelTitle(AuthenticationData authenticationData, PersonelTitleTemp personelTitle);
        [OperationContract] OperationResult InsertDepartment(AuthenticationData authenticationData, DepartmentTemp department);
        [OperationContract] OperationResult UpdateDepartment(AuthenticationData authenticationData, DepartmentTemp department);
        [OperationContract] OperationResult DeleteDepartment(AuthenticationData authenticationData, DepartmentTemp department);
        [OperationContract] OperationResult InsertDepartmentUnit(AuthenticationData authenticationData, DepartmentUnitTemp departmentUnit);
        [OperationContract] OperationResult UpdateDepartmentUnit(AuthenticationData authenticationData, DepartmentUnitTemp departmentUnit);
        [OperationContract] OperationResult DeleteDepartmentUnit(AuthenticationData authenticationData, DepartmentUnitTemp departmentUnit);
        [OperationContract] OperationResult InsertPersonel(AuthenticationData authenticationData, PersonelTemp personel);
        [OperationContract] OperationResult UpdatePersonel(AuthenticationData authenticationData, PersonelTemp personel);
        [OperationContract] OperationResult DeletePersonel(AuthenticationData authenticationData, PersonelTemp personel);
    }
}
