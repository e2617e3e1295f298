namespace SafetyHealthIntegration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SafetyHealthIntegration.IHrIntegrationService")]
    public interface IHrIntegrationService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/GetCompanyResponse")]
        SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ GetCompany(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/GetCompanyResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ> GetCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListCompanies", ReplyAction="http://tempuri.org/IHrIntegrationService/ListCompaniesResponse")]
        SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ ListCompanies(SafetyHealthIntegration.AuthenticationData authenticationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListCompanies", ReplyAction="http://tempuri.org/IHrIntegrationService/ListCompaniesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ> ListCompaniesAsync(SafetyHealthIntegration.AuthenticationData authenticationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationCategoryResponse")]
        SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ GetEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, string educationCategoryId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationCategoryResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ> GetEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationCategoryId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationCategories", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationCategoriesResponse")]
        SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ ListEducationCategories(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationCategories", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationCategoriesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ> ListEducationCategoriesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationResponse")]
        SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ GetEducation(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ> GetEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducations", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationsResponse")]
        SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ ListEducations(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducations", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ> ListEducationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducatorResponse")]
        SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ GetEducator(SafetyHealthIntegration.AuthenticationData authenticationData, string educatorId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducatorResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ> GetEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educatorId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducators", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducatorsResponse")]
        SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ ListEducators(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducators", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducatorsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ> ListEducatorsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationPlanResponse")]
        SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ GetEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationPlanResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ> GetEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationPlans", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationPlansResponse")]
        SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ ListEducationPlans(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationPlans", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationPlansResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ> ListEducationPlansAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEduPlanEduContentResponse")]
        SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ GetEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, string eduPlanEduContentId, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEduPlanEduContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ> GetEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string eduPlanEduContentId, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEduPlanEduContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEduPlanEduContentsResponse")]
        SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ ListEduPlanEduContents(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEduPlanEduContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEduPlanEduContentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ> ListEduPlanEduContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationPlanPersonelResponse")]
        SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ GetEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanPersonelId, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationPlanPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ> GetEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanPersonelId, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationPlanPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationPlanPersonelsResponse")]
        SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ ListEducationPlanPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationPlanPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationPlanPersonelsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ> ListEducationPlanPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationContentResponse")]
        SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ GetEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentId, string educationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ> GetEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentId, string educationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationContentsResponse")]
        SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ ListEducationContents(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationContentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ> ListEducationContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationContentTypeResponse")]
        SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ GetEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentTypeId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/GetEducationContentTypeResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ> GetEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentTypeId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationContentTypes", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationContentTypesResponse")]
        SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ ListEducationContentTypes(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListEducationContentTypes", ReplyAction="http://tempuri.org/IHrIntegrationService/ListEducationContentTypesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ> ListEducationContentTypesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/StartSyncronize", ReplyAction="http://tempuri.org/IHrIntegrationService/StartSyncronizeResponse")]
        SafetyHealthIntegration.OperationResult StartSyncronize(SafetyHealthIntegration.AuthenticationData authenticationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/StartSyncronize", ReplyAction="http://tempuri.org/IHrIntegrationService/StartSyncronizeResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> StartSyncronizeAsync(SafetyHealthIntegration.AuthenticationData authenticationData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelsResponse")]
        SafetyHealthIntegration.OperationResult ImportPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp[] personels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp[] personels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportLocations", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportLocationsResponse")]
        SafetyHealthIntegration.OperationResult ImportLocations(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp[] locations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportLocations", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportLocationsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportLocationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp[] locations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportDepartmentUnits", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportDepartmentUnitsResponse")]
        SafetyHealthIntegration.OperationResult ImportDepartmentUnits(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp[] departmentUnits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportDepartmentUnits", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportDepartmentUnitsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportDepartmentUnitsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp[] departmentUnits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportDepartments", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportDepartmentsResponse")]
        SafetyHealthIntegration.OperationResult ImportDepartments(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp[] departments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportDepartments", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportDepartmentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportDepartmentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp[] departments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelJobs", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelJobsResponse")]
        SafetyHealthIntegration.OperationResult ImportPersonelJobs(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp[] personelJobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelJobs", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelJobsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelJobsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp[] personelJobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelTasks", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelTasksResponse")]
        SafetyHealthIntegration.OperationResult ImportPersonelTasks(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp[] personelTasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelTasks", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelTasksResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelTasksAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp[] personelTasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelTitles", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelTitlesResponse")]
        SafetyHealthIntegration.OperationResult ImportPersonelTitles(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp[] personelTitles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportPersonelTitles", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportPersonelTitlesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelTitlesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp[] personelTitles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportRegions", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportRegionsResponse")]
        SafetyHealthIntegration.OperationResult ImportRegions(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp[] regions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportRegions", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportRegionsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportRegionsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp[] regions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportCompanies", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportCompaniesResponse")]
        SafetyHealthIntegration.OperationResult ImportCompanies(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp[] companies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportCompanies", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportCompaniesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportCompaniesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp[] companies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationCategories", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationCategoriesResponse")]
        SafetyHealthIntegration.OperationResult ImportEducationCategories(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp[] educationCategories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationCategories", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationCategoriesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationCategoriesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp[] educationCategories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducations", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationsResponse")]
        SafetyHealthIntegration.OperationResult ImportEducations(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp[] educations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducations", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp[] educations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducators", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducatorsResponse")]
        SafetyHealthIntegration.OperationResult ImportEducators(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp[] educators);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducators", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducatorsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducatorsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp[] educators);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationPlans", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationPlansResponse")]
        SafetyHealthIntegration.OperationResult ImportEducationPlans(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp[] educationPlans);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationPlans", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationPlansResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationPlansAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp[] educationPlans);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEduPlanEduContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEduPlanEduContentsResponse")]
        SafetyHealthIntegration.OperationResult ImportEduPlanEduContents(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp[] eduPlanEduContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEduPlanEduContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEduPlanEduContentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEduPlanEduContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp[] eduPlanEduContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationPlanPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationPlanPersonelsResponse")]
        SafetyHealthIntegration.OperationResult ImportEducationPlanPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp[] educationPlanPersonels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationPlanPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationPlanPersonelsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationPlanPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp[] educationPlanPersonels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationContentsResponse")]
        SafetyHealthIntegration.OperationResult ImportEducationContents(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp[] educationContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationContents", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationContentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp[] educationContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationContentTypes", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationContentTypesResponse")]
        SafetyHealthIntegration.OperationResult ImportEducationContentTypes(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp[] educationContentTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ImportEducationContentTypes", ReplyAction="http://tempuri.org/IHrIntegrationService/ImportEducationContentTypesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationContentTypesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp[] educationContentTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelResponse")]
        SafetyHealthIntegration.OperationResult InsertPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertLocationResponse")]
        SafetyHealthIntegration.OperationResult InsertLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertLocationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertDepartmentUnitResponse")]
        SafetyHealthIntegration.OperationResult InsertDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertDepartmentUnitResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertDepartmentResponse")]
        SafetyHealthIntegration.OperationResult InsertDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertDepartmentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelJobResponse")]
        SafetyHealthIntegration.OperationResult InsertPersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelJobResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelTaskResponse")]
        SafetyHealthIntegration.OperationResult InsertPersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelTaskResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelTitleResponse")]
        SafetyHealthIntegration.OperationResult InsertPersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertPersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertPersonelTitleResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertRegionResponse")]
        SafetyHealthIntegration.OperationResult InsertRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertRegionResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertCompanyResponse")]
        SafetyHealthIntegration.OperationResult InsertCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertCompanyResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationCategoryResponse")]
        SafetyHealthIntegration.OperationResult InsertEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationCategoryResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationResponse")]
        SafetyHealthIntegration.OperationResult InsertEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducatorResponse")]
        SafetyHealthIntegration.OperationResult InsertEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducatorResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationPlanResponse")]
        SafetyHealthIntegration.OperationResult InsertEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationPlanResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEduPlanEduContentResponse")]
        SafetyHealthIntegration.OperationResult InsertEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEduPlanEduContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationPlanPersonelResponse")]
        SafetyHealthIntegration.OperationResult InsertEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationPlanPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationContentResponse")]
        SafetyHealthIntegration.OperationResult InsertEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContentTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContentTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationContentTypeResponse")]
        SafetyHealthIntegration.OperationResult InsertEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/InsertEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/InsertEducationContentTypeResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelResponse")]
        SafetyHealthIntegration.OperationResult UpdatePersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateLocationResponse")]
        SafetyHealthIntegration.OperationResult UpdateLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateLocationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateDepartmentUnitResponse")]
        SafetyHealthIntegration.OperationResult UpdateDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateDepartmentUnitResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateDepartmentResponse")]
        SafetyHealthIntegration.OperationResult UpdateDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateDepartmentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelJobResponse")]
        SafetyHealthIntegration.OperationResult UpdatePersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelJobResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelTaskResponse")]
        SafetyHealthIntegration.OperationResult UpdatePersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelTaskResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelTitleResponse")]
        SafetyHealthIntegration.OperationResult UpdatePersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdatePersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdatePersonelTitleResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateRegionResponse")]
        SafetyHealthIntegration.OperationResult UpdateRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateRegionResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateCompanyResponse")]
        SafetyHealthIntegration.OperationResult UpdateCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateCompanyResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationCategoryResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationCategoryResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducatorResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducatorResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEduPlanEduContentResponse")]
        SafetyHealthIntegration.OperationResult UpdateEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContentTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEduPlanEduContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContentTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanPersonelResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonelTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationPlanPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonelTemp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationContentResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationContentTypeResponse")]
        SafetyHealthIntegration.OperationResult UpdateEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/UpdateEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/UpdateEducationContentTypeResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelResponse")]
        SafetyHealthIntegration.OperationResult DeletePersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteLocationResponse")]
        SafetyHealthIntegration.OperationResult DeleteLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteLocationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteDepartmentUnitResponse")]
        SafetyHealthIntegration.OperationResult DeleteDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteDepartmentUnitResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteDepartmentResponse")]
        SafetyHealthIntegration.OperationResult DeleteDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteDepartmentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelJobResponse")]
        SafetyHealthIntegration.OperationResult DeletePersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelJobResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelTaskResponse")]
        SafetyHealthIntegration.OperationResult DeletePersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelTaskResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelTitleResponse")]
        SafetyHealthIntegration.OperationResult DeletePersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeletePersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/DeletePersonelTitleResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteRegionResponse")]
        SafetyHealthIntegration.OperationResult DeleteRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteRegionResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteCompanyResponse")]
        SafetyHealthIntegration.OperationResult DeleteCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteCompany", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteCompanyResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationCategoryResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationCategory", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationCategoryResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducation", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducatorResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducator", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducatorResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationPlan", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEduPlanEduContentResponse")]
        SafetyHealthIntegration.OperationResult DeleteEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEduPlanEduContent", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEduPlanEduContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanPersonelResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationPlanPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationContentResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationContent", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationContentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationContentTypeResponse")]
        SafetyHealthIntegration.OperationResult DeleteEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/DeleteEducationContentType", ReplyAction="http://tempuri.org/IHrIntegrationService/DeleteEducationContentTypeResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/GetRegionResponse")]
        SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ GetRegion(SafetyHealthIntegration.AuthenticationData authenticationData, string regionId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetRegion", ReplyAction="http://tempuri.org/IHrIntegrationService/GetRegionResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ> GetRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string regionId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListRegions", ReplyAction="http://tempuri.org/IHrIntegrationService/ListRegionsResponse")]
        SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ ListRegions(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListRegions", ReplyAction="http://tempuri.org/IHrIntegrationService/ListRegionsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ> ListRegionsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelTitleResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ GetPersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTitleId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelTitle", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelTitleResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ> GetPersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTitleId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelTitles", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelTitlesResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ ListPersonelTitles(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelTitles", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelTitlesResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ> ListPersonelTitlesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelTaskResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ GetPersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTaskId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelTask", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelTaskResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ> GetPersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTaskId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelTasks", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelTasksResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ ListPersonelTasks(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelTasks", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelTasksResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ> ListPersonelTasksAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelJobResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ GetPersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, string personelJobId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonelJob", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelJobResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ> GetPersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelJobId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelJobs", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelJobsResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ ListPersonelJobs(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonelJobs", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelJobsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ> ListPersonelJobsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/GetDepartmentResponse")]
        SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ GetDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetDepartment", ReplyAction="http://tempuri.org/IHrIntegrationService/GetDepartmentResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ> GetDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListDepartments", ReplyAction="http://tempuri.org/IHrIntegrationService/ListDepartmentsResponse")]
        SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ ListDepartments(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListDepartments", ReplyAction="http://tempuri.org/IHrIntegrationService/ListDepartmentsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ> ListDepartmentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/GetDepartmentUnitResponse")]
        SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ GetDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentUnitId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetDepartmentUnit", ReplyAction="http://tempuri.org/IHrIntegrationService/GetDepartmentUnitResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ> GetDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentUnitId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListDepartmentUnits", ReplyAction="http://tempuri.org/IHrIntegrationService/ListDepartmentUnitsResponse")]
        SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ ListDepartmentUnits(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListDepartmentUnits", ReplyAction="http://tempuri.org/IHrIntegrationService/ListDepartmentUnitsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ> ListDepartmentUnitsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/GetLocationResponse")]
        SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ GetLocation(SafetyHealthIntegration.AuthenticationData authenticationData, string locationId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetLocation", ReplyAction="http://tempuri.org/IHrIntegrationService/GetLocationResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ> GetLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string locationId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListLocations", ReplyAction="http://tempuri.org/IHrIntegrationService/ListLocationsResponse")]
        SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ ListLocations(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListLocations", ReplyAction="http://tempuri.org/IHrIntegrationService/ListLocationsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ> ListLocationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ GetPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, string personelId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/GetPersonel", ReplyAction="http://tempuri.org/IHrIntegrationService/GetPersonelResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ> GetPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelId, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelsResponse")]
        SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ ListPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IHrIntegrationService/ListPersonels", ReplyAction="http://tempuri.org/IHrIntegrationService/ListPersonelsResponse")]
        System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ> ListPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId);
    }
}
