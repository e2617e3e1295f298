// Stand-in for the safety system's HrIntegrationService: checks the authentication data, then stores,
// replaces or removes the record by its kind and HR id, and answers with the record's own id.
using System;
using SafetyHealthIntegration;

namespace SafetyHealthService
{
    public class HrIntegrationServiceStandIn : IHrIntegrationServiceHost
    {
        /// <summary>The authentication data the callers must send.</summary>
        public static string UserName, Password;

        public OperationResult InsertCompany(AuthenticationData a, CompanyTemp r) => Write(a, "Insert", "Company", r?.CompanyId, r);
        public OperationResult UpdateCompany(AuthenticationData a, CompanyTemp r) => Write(a, "Update", "Company", r?.CompanyId, r);
        public OperationResult DeleteCompany(AuthenticationData a, CompanyTemp r) => Write(a, "Delete", "Company", r?.CompanyId, r);
        public OperationResult InsertLocation(AuthenticationData a, LocationTemp r) => Write(a, "Insert", "Location", r?.LocationId, r);
        public OperationResult UpdateLocation(AuthenticationData a, LocationTemp r) => Write(a, "Update", "Location", r?.LocationId, r);
        public OperationResult DeleteLocation(AuthenticationData a, LocationTemp r) => Write(a, "Delete", "Location", r?.LocationId, r);
        public OperationResult InsertPersonelJob(AuthenticationData a, PersonelJobTemp r) => Write(a, "Insert", "PersonelJob", r?.PersonelJobId, r);
        public OperationResult UpdatePersonelJob(AuthenticationData a, PersonelJobTemp r) => Write(a, "Update", "PersonelJob", r?.PersonelJobId, r);
        public OperationResult DeletePersonelJob(AuthenticationData a, PersonelJobTemp r) => Write(a, "Delete", "PersonelJob", r?.PersonelJobId, r);
        public OperationResult InsertPersonelTitle(AuthenticationData a, PersonelTitleTemp r) => Write(a, "Insert", "PersonelTitle", r?.PersonelTitleId, r);
        public OperationResult UpdatePersonelTitle(AuthenticationData a, PersonelTitleTemp r) => Write(a, "Update", "PersonelTitle", r?.PersonelTitleId, r);
        public OperationResult DeletePersonelTitle(AuthenticationData a, PersonelTitleTemp r) => Write(a, "Delete", "PersonelTitle", r?.PersonelTitleId, r);
        public OperationResult InsertDepartment(AuthenticationData a, DepartmentTemp r) => Write(a, "Insert", "Department", r?.DepartmentId, r);
        public OperationResult UpdateDepartment(AuthenticationData a, DepartmentTemp r) => Write(a, "Update", "Department", r?.DepartmentId, r);
        public OperationResult DeleteDepartment(AuthenticationData a, DepartmentTemp r) => Write(a, "Delete", "Department", r?.DepartmentId, r);
        public OperationResult InsertDepartmentUnit(AuthenticationData a, DepartmentUnitTemp r) => Write(a, "Insert", "DepartmentUnit", r?.DepartmentUnitId, r);
        public OperationResult UpdateDepartmentUnit(AuthenticationData a, DepartmentUnitTemp r) => Write(a, "Update", "DepartmentUnit", r?.DepartmentUnitId, r);
        public OperationResult DeleteDepartmentUnit(AuthenticationData a, DepartmentUnitTemp r) => Write(a, "Delete", "DepartmentUnit", r?.DepartmentUnitId, r);
        public OperationResult InsertPersonel(AuthenticationData a, PersonelTemp r) => Write(a, "Insert", "Personel", r?.PersonelId, r);
        public OperationResult UpdatePersonel(AuthenticationData a, PersonelTemp r) => Write(a, "Update", "Personel", r?.PersonelId, r);
        public OperationResult DeletePersonel(AuthenticationData a, PersonelTemp r) => Write(a, "Delete", "Personel", r?.PersonelId, r);

        public OperationResultOfLocationTempq7P8lEGZ GetLocation(AuthenticationData a, string locationId, string companyId)
        {
            var result = new OperationResultOfLocationTempq7P8lEGZ();
            if (!Check(a, result))
                return result;
            var stored = RecordStore.Instance.Find<LocationTemp>("Location", locationId);
            if (stored == null || (companyId != null && stored.Item2.CompanyId != companyId))
                return Fail(result, "404", "Location " + locationId + " of company " + companyId + " not found.");
            result.EntityDto = stored.Item2;
            result.AffectedRecordId = stored.Item1.ToString();
            return Succeed(result, "Location found.");
        }

        private static OperationResult Write<T>(AuthenticationData authenticationData, string operation, string kind, string id, T record) where T : class
        {
            var result = new OperationResult();
            if (!Check(authenticationData, result))
                return result;
            if (record == null || string.IsNullOrEmpty(id))
                return Fail(result, "400", kind + " record without its id.");
            Guid? recordId;
            switch (operation)
            {
                case "Insert": recordId = RecordStore.Instance.Insert(kind, id, record); break;
                case "Update": recordId = RecordStore.Instance.Update(kind, id, record); break;
                default: recordId = RecordStore.Instance.Delete(kind, id); break;
            }
            if (recordId == null)
                return Fail(result, operation == "Insert" ? "409" : "404", operation == "Insert" ? kind + " " + id + " is already there." : kind + " " + id + " not found.");
            result.AffectedRecordId = recordId.ToString();
            return Succeed(result, kind + " " + id + ": " + operation + " done.");
        }

        private static bool Check(AuthenticationData authenticationData, OperationResult result)
        {
            if (authenticationData != null && authenticationData.UserName == UserName
                && authenticationData.Password == Password)
                return true;
            Fail(result, "401", "Authentication failed.");
            return false;
        }

        private static T Succeed<T>(T result, string text) where T : OperationResult
        {
            result.ResultType = OperationResultType.SUCCESS;
            result.ResultCode = "200";
            result.ResultText = text;
            return result;
        }

        private static T Fail<T>(T result, string code, string text) where T : OperationResult
        {
            result.ResultType = OperationResultType.ERROR;
            result.ResultCode = code;
            result.ResultText = text;
            return result;
        }
    }
}
