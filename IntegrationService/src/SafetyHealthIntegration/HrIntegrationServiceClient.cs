namespace SafetyHealthIntegration {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HrIntegrationServiceClient : System.ServiceModel.ClientBase<IHrIntegrationService>, IHrIntegrationService {
        
        public HrIntegrationServiceClient() {
            IntegrationService.Service.IntegrationServiceBehaviour surrogateBehaviour = new IntegrationService.Service.IntegrationServiceBehaviour();
            this.Endpoint.EndpointBehaviors.Add(surrogateBehaviour);
        }
        
        public HrIntegrationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HrIntegrationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HrIntegrationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HrIntegrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ GetCompany(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.GetCompany(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ> GetCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.GetCompanyAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ ListCompanies(SafetyHealthIntegration.AuthenticationData authenticationData) {
            return base.Channel.ListCompanies(authenticationData);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfCompanyTempq7P8lEGZ> ListCompaniesAsync(SafetyHealthIntegration.AuthenticationData authenticationData) {
            return base.Channel.ListCompaniesAsync(authenticationData);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ GetEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, string educationCategoryId, string companyId) {
            return base.Channel.GetEducationCategory(authenticationData, educationCategoryId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ> GetEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationCategoryId, string companyId) {
            return base.Channel.GetEducationCategoryAsync(authenticationData, educationCategoryId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ ListEducationCategories(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationCategories(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationCategoryTempq7P8lEGZ> ListEducationCategoriesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationCategoriesAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ GetEducation(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId, string companyId) {
            return base.Channel.GetEducation(authenticationData, educationId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ> GetEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId, string companyId) {
            return base.Channel.GetEducationAsync(authenticationData, educationId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ ListEducations(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducations(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationTempq7P8lEGZ> ListEducationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ GetEducator(SafetyHealthIntegration.AuthenticationData authenticationData, string educatorId, string companyId) {
            return base.Channel.GetEducator(authenticationData, educatorId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ> GetEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educatorId, string companyId) {
            return base.Channel.GetEducatorAsync(authenticationData, educatorId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ ListEducators(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducators(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducatorTempq7P8lEGZ> ListEducatorsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducatorsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ GetEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId, string companyId) {
            return base.Channel.GetEducationPlan(authenticationData, educationPlanId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ> GetEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId, string companyId) {
            return base.Channel.GetEducationPlanAsync(authenticationData, educationPlanId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ ListEducationPlans(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationPlans(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanTempq7P8lEGZ> ListEducationPlansAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationPlansAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ GetEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, string eduPlanEduContentId, string educationPlanId) {
            return base.Channel.GetEduPlanEduContent(authenticationData, eduPlanEduContentId, educationPlanId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ> GetEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string eduPlanEduContentId, string educationPlanId) {
            return base.Channel.GetEduPlanEduContentAsync(authenticationData, eduPlanEduContentId, educationPlanId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ ListEduPlanEduContents(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId) {
            return base.Channel.ListEduPlanEduContents(authenticationData, educationPlanId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEduPlanEduContentTempq7P8lEGZ> ListEduPlanEduContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId) {
            return base.Channel.ListEduPlanEduContentsAsync(authenticationData, educationPlanId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ GetEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanPersonelId, string educationPlanId) {
            return base.Channel.GetEducationPlanPersonel(authenticationData, educationPlanPersonelId, educationPlanId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ> GetEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanPersonelId, string educationPlanId) {
            return base.Channel.GetEducationPlanPersonelAsync(authenticationData, educationPlanPersonelId, educationPlanId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ ListEducationPlanPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId) {
            return base.Channel.ListEducationPlanPersonels(authenticationData, educationPlanId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationPlanPersonelTempq7P8lEGZ> ListEducationPlanPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationPlanId) {
            return base.Channel.ListEducationPlanPersonelsAsync(authenticationData, educationPlanId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ GetEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentId, string educationId) {
            return base.Channel.GetEducationContent(authenticationData, educationContentId, educationId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ> GetEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentId, string educationId) {
            return base.Channel.GetEducationContentAsync(authenticationData, educationContentId, educationId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ ListEducationContents(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId) {
            return base.Channel.ListEducationContents(authenticationData, educationId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTempq7P8lEGZ> ListEducationContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationId) {
            return base.Channel.ListEducationContentsAsync(authenticationData, educationId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ GetEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentTypeId, string companyId) {
            return base.Channel.GetEducationContentType(authenticationData, educationContentTypeId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ> GetEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string educationContentTypeId, string companyId) {
            return base.Channel.GetEducationContentTypeAsync(authenticationData, educationContentTypeId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ ListEducationContentTypes(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationContentTypes(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfEducationContentTypeTempq7P8lEGZ> ListEducationContentTypesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListEducationContentTypesAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResult StartSyncronize(SafetyHealthIntegration.AuthenticationData authenticationData) {
            return base.Channel.StartSyncronize(authenticationData);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> StartSyncronizeAsync(SafetyHealthIntegration.AuthenticationData authenticationData) {
            return base.Channel.StartSyncronizeAsync(authenticationData);
        }
        
        public SafetyHealthIntegration.OperationResult ImportPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp[] personels) {
            return base.Channel.ImportPersonels(authenticationData, personels);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp[] personels) {
            return base.Channel.ImportPersonelsAsync(authenticationData, personels);
        }
        
        public SafetyHealthIntegration.OperationResult ImportLocations(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp[] locations) {
            return base.Channel.ImportLocations(authenticationData, locations);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportLocationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp[] locations) {
            return base.Channel.ImportLocationsAsync(authenticationData, locations);
        }
        
        public SafetyHealthIntegration.OperationResult ImportDepartmentUnits(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp[] departmentUnits) {
            return base.Channel.ImportDepartmentUnits(authenticationData, departmentUnits);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportDepartmentUnitsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp[] departmentUnits) {
            return base.Channel.ImportDepartmentUnitsAsync(authenticationData, departmentUnits);
        }
        
        public SafetyHealthIntegration.OperationResult ImportDepartments(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp[] departments) {
            return base.Channel.ImportDepartments(authenticationData, departments);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportDepartmentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp[] departments) {
            return base.Channel.ImportDepartmentsAsync(authenticationData, departments);
        }
        
        public SafetyHealthIntegration.OperationResult ImportPersonelJobs(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp[] personelJobs) {
            return base.Channel.ImportPersonelJobs(authenticationData, personelJobs);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelJobsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp[] personelJobs) {
            return base.Channel.ImportPersonelJobsAsync(authenticationData, personelJobs);
        }
        
        public SafetyHealthIntegration.OperationResult ImportPersonelTasks(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp[] personelTasks) {
            return base.Channel.ImportPersonelTasks(authenticationData, personelTasks);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelTasksAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp[] personelTasks) {
            return base.Channel.ImportPersonelTasksAsync(authenticationData, personelTasks);
        }
        
        public SafetyHealthIntegration.OperationResult ImportPersonelTitles(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp[] personelTitles) {
            return base.Channel.ImportPersonelTitles(authenticationData, personelTitles);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportPersonelTitlesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp[] personelTitles) {
            return base.Channel.ImportPersonelTitlesAsync(authenticationData, personelTitles);
        }
        
        public SafetyHealthIntegration.OperationResult ImportRegions(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp[] regions) {
            return base.Channel.ImportRegions(authenticationData, regions);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportRegionsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp[] regions) {
            return base.Channel.ImportRegionsAsync(authenticationData, regions);
        }
        
        public SafetyHealthIntegration.OperationResult ImportCompanies(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp[] companies) {
            return base.Channel.ImportCompanies(authenticationData, companies);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportCompaniesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp[] companies) {
            return base.Channel.ImportCompaniesAsync(authenticationData, companies);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducationCategories(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp[] educationCategories) {
            return base.Channel.ImportEducationCategories(authenticationData, educationCategories);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationCategoriesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp[] educationCategories) {
            return base.Channel.ImportEducationCategoriesAsync(authenticationData, educationCategories);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducations(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp[] educations) {
            return base.Channel.ImportEducations(authenticationData, educations);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp[] educations) {
            return base.Channel.ImportEducationsAsync(authenticationData, educations);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducators(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp[] educators) {
            return base.Channel.ImportEducators(authenticationData, educators);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducatorsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp[] educators) {
            return base.Channel.ImportEducatorsAsync(authenticationData, educators);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducationPlans(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp[] educationPlans) {
            return base.Channel.ImportEducationPlans(authenticationData, educationPlans);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationPlansAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp[] educationPlans) {
            return base.Channel.ImportEducationPlansAsync(authenticationData, educationPlans);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEduPlanEduContents(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp[] eduPlanEduContents) {
            return base.Channel.ImportEduPlanEduContents(authenticationData, eduPlanEduContents);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEduPlanEduContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp[] eduPlanEduContents) {
            return base.Channel.ImportEduPlanEduContentsAsync(authenticationData, eduPlanEduContents);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducationPlanPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp[] educationPlanPersonels) {
            return base.Channel.ImportEducationPlanPersonels(authenticationData, educationPlanPersonels);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationPlanPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp[] educationPlanPersonels) {
            return base.Channel.ImportEducationPlanPersonelsAsync(authenticationData, educationPlanPersonels);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducationContents(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp[] educationContents) {
            return base.Channel.ImportEducationContents(authenticationData, educationContents);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationContentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp[] educationContents) {
            return base.Channel.ImportEducationContentsAsync(authenticationData, educationContents);
        }
        
        public SafetyHealthIntegration.OperationResult ImportEducationContentTypes(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp[] educationContentTypes) {
            return base.Channel.ImportEducationContentTypes(authenticationData, educationContentTypes);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> ImportEducationContentTypesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp[] educationContentTypes) {
            return base.Channel.ImportEducationContentTypesAsync(authenticationData, educationContentTypes);
        }
        
        public SafetyHealthIntegration.OperationResult InsertPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.InsertPersonel(authenticationData, personel);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.InsertPersonelAsync(authenticationData, personel);
        }
        
        public SafetyHealthIntegration.OperationResult InsertLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.InsertLocation(authenticationData, location);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.InsertLocationAsync(authenticationData, location);
        }
        
        public SafetyHealthIntegration.OperationResult InsertDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.InsertDepartmentUnit(authenticationData, departmentUnit);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.InsertDepartmentUnitAsync(authenticationData, departmentUnit);
        }
        
        public SafetyHealthIntegration.OperationResult InsertDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.InsertDepartment(authenticationData, department);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.InsertDepartmentAsync(authenticationData, department);
        }
        
        public SafetyHealthIntegration.OperationResult InsertPersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.InsertPersonelJob(authenticationData, personelJob);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.InsertPersonelJobAsync(authenticationData, personelJob);
        }
        
        public SafetyHealthIntegration.OperationResult InsertPersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.InsertPersonelTask(authenticationData, personelTask);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.InsertPersonelTaskAsync(authenticationData, personelTask);
        }
        
        public SafetyHealthIntegration.OperationResult InsertPersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.InsertPersonelTitle(authenticationData, personelTitle);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertPersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.InsertPersonelTitleAsync(authenticationData, personelTitle);
        }
        
        public SafetyHealthIntegration.OperationResult InsertRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.InsertRegion(authenticationData, region);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.InsertRegionAsync(authenticationData, region);
        }
        
        public SafetyHealthIntegration.OperationResult InsertCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.InsertCompany(authenticationData, company);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.InsertCompanyAsync(authenticationData, company);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.InsertEducationCategory(authenticationData, educationCategory);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.InsertEducationCategoryAsync(authenticationData, educationCategory);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.InsertEducation(authenticationData, education);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.InsertEducationAsync(authenticationData, education);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.InsertEducator(authenticationData, educator);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.InsertEducatorAsync(authenticationData, educator);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.InsertEducationPlan(authenticationData, educationPlan);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.InsertEducationPlanAsync(authenticationData, educationPlan);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent) {
            return base.Channel.InsertEduPlanEduContent(authenticationData, eduPlanEduContent);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent) {
            return base.Channel.InsertEduPlanEduContentAsync(authenticationData, eduPlanEduContent);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel) {
            return base.Channel.InsertEducationPlanPersonel(authenticationData, educationPlanPersonel);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel) {
            return base.Channel.InsertEducationPlanPersonelAsync(authenticationData, educationPlanPersonel);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContentTemp) {
            return base.Channel.InsertEducationContent(authenticationData, educationContentTemp);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContentTemp) {
            return base.Channel.InsertEducationContentAsync(authenticationData, educationContentTemp);
        }
        
        public SafetyHealthIntegration.OperationResult InsertEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.InsertEducationContentType(authenticationData, educationContentType);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> InsertEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.InsertEducationContentTypeAsync(authenticationData, educationContentType);
        }
        
        public SafetyHealthIntegration.OperationResult UpdatePersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.UpdatePersonel(authenticationData, personel);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.UpdatePersonelAsync(authenticationData, personel);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.UpdateLocation(authenticationData, location);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.UpdateLocationAsync(authenticationData, location);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.UpdateDepartmentUnit(authenticationData, departmentUnit);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.UpdateDepartmentUnitAsync(authenticationData, departmentUnit);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.UpdateDepartment(authenticationData, department);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.UpdateDepartmentAsync(authenticationData, department);
        }
        
        public SafetyHealthIntegration.OperationResult UpdatePersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.UpdatePersonelJob(authenticationData, personelJob);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.UpdatePersonelJobAsync(authenticationData, personelJob);
        }
        
        public SafetyHealthIntegration.OperationResult UpdatePersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.UpdatePersonelTask(authenticationData, personelTask);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.UpdatePersonelTaskAsync(authenticationData, personelTask);
        }
        
        public SafetyHealthIntegration.OperationResult UpdatePersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.UpdatePersonelTitle(authenticationData, personelTitle);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdatePersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.UpdatePersonelTitleAsync(authenticationData, personelTitle);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.UpdateRegion(authenticationData, region);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.UpdateRegionAsync(authenticationData, region);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.UpdateCompany(authenticationData, company);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.UpdateCompanyAsync(authenticationData, company);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.UpdateEducationCategory(authenticationData, educationCategory);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.UpdateEducationCategoryAsync(authenticationData, educationCategory);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.UpdateEducation(authenticationData, education);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.UpdateEducationAsync(authenticationData, education);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.UpdateEducator(authenticationData, educator);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.UpdateEducatorAsync(authenticationData, educator);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.UpdateEducationPlan(authenticationData, educationPlan);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.UpdateEducationPlanAsync(authenticationData, educationPlan);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContentTemp) {
            return base.Channel.UpdateEduPlanEduContent(authenticationData, eduPlanEduContentTemp);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContentTemp) {
            return base.Channel.UpdateEduPlanEduContentAsync(authenticationData, eduPlanEduContentTemp);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonelTemp) {
            return base.Channel.UpdateEducationPlanPersonel(authenticationData, educationPlanPersonelTemp);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonelTemp) {
            return base.Channel.UpdateEducationPlanPersonelAsync(authenticationData, educationPlanPersonelTemp);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent) {
            return base.Channel.UpdateEducationContent(authenticationData, educationContent);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent) {
            return base.Channel.UpdateEducationContentAsync(authenticationData, educationContent);
        }
        
        public SafetyHealthIntegration.OperationResult UpdateEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.UpdateEducationContentType(authenticationData, educationContentType);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> UpdateEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.UpdateEducationContentTypeAsync(authenticationData, educationContentType);
        }
        
        public SafetyHealthIntegration.OperationResult DeletePersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.DeletePersonel(authenticationData, personel);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTemp personel) {
            return base.Channel.DeletePersonelAsync(authenticationData, personel);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteLocation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.DeleteLocation(authenticationData, location);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.LocationTemp location) {
            return base.Channel.DeleteLocationAsync(authenticationData, location);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.DeleteDepartmentUnit(authenticationData, departmentUnit);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentUnitTemp departmentUnit) {
            return base.Channel.DeleteDepartmentUnitAsync(authenticationData, departmentUnit);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.DeleteDepartment(authenticationData, department);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.DepartmentTemp department) {
            return base.Channel.DeleteDepartmentAsync(authenticationData, department);
        }
        
        public SafetyHealthIntegration.OperationResult DeletePersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.DeletePersonelJob(authenticationData, personelJob);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelJobTemp personelJob) {
            return base.Channel.DeletePersonelJobAsync(authenticationData, personelJob);
        }
        
        public SafetyHealthIntegration.OperationResult DeletePersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.DeletePersonelTask(authenticationData, personelTask);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTaskTemp personelTask) {
            return base.Channel.DeletePersonelTaskAsync(authenticationData, personelTask);
        }
        
        public SafetyHealthIntegration.OperationResult DeletePersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.DeletePersonelTitle(authenticationData, personelTitle);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeletePersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.PersonelTitleTemp personelTitle) {
            return base.Channel.DeletePersonelTitleAsync(authenticationData, personelTitle);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteRegion(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.DeleteRegion(authenticationData, region);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.RegionTemp region) {
            return base.Channel.DeleteRegionAsync(authenticationData, region);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteCompany(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.DeleteCompany(authenticationData, company);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteCompanyAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.CompanyTemp company) {
            return base.Channel.DeleteCompanyAsync(authenticationData, company);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducationCategory(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.DeleteEducationCategory(authenticationData, educationCategory);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationCategoryAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationCategoryTemp educationCategory) {
            return base.Channel.DeleteEducationCategoryAsync(authenticationData, educationCategory);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducation(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.DeleteEducation(authenticationData, education);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationTemp education) {
            return base.Channel.DeleteEducationAsync(authenticationData, education);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducator(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.DeleteEducator(authenticationData, educator);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducatorAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducatorTemp educator) {
            return base.Channel.DeleteEducatorAsync(authenticationData, educator);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducationPlan(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.DeleteEducationPlan(authenticationData, educationPlan);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationPlanAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanTemp educationPlan) {
            return base.Channel.DeleteEducationPlanAsync(authenticationData, educationPlan);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEduPlanEduContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent) {
            return base.Channel.DeleteEduPlanEduContent(authenticationData, eduPlanEduContent);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEduPlanEduContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EduPlanEduContentTemp eduPlanEduContent) {
            return base.Channel.DeleteEduPlanEduContentAsync(authenticationData, eduPlanEduContent);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducationPlanPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel) {
            return base.Channel.DeleteEducationPlanPersonel(authenticationData, educationPlanPersonel);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationPlanPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationPlanPersonelTemp educationPlanPersonel) {
            return base.Channel.DeleteEducationPlanPersonelAsync(authenticationData, educationPlanPersonel);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducationContent(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent) {
            return base.Channel.DeleteEducationContent(authenticationData, educationContent);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationContentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTemp educationContent) {
            return base.Channel.DeleteEducationContentAsync(authenticationData, educationContent);
        }
        
        public SafetyHealthIntegration.OperationResult DeleteEducationContentType(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.DeleteEducationContentType(authenticationData, educationContentType);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResult> DeleteEducationContentTypeAsync(SafetyHealthIntegration.AuthenticationData authenticationData, SafetyHealthIntegration.EducationContentTypeTemp educationContentType) {
            return base.Channel.DeleteEducationContentTypeAsync(authenticationData, educationContentType);
        }
        
        public SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ GetRegion(SafetyHealthIntegration.AuthenticationData authenticationData, string regionId, string companyId) {
            return base.Channel.GetRegion(authenticationData, regionId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ> GetRegionAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string regionId, string companyId) {
            return base.Channel.GetRegionAsync(authenticationData, regionId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ ListRegions(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListRegions(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfRegionTempq7P8lEGZ> ListRegionsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListRegionsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ GetPersonelTitle(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTitleId, string companyId) {
            return base.Channel.GetPersonelTitle(authenticationData, personelTitleId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ> GetPersonelTitleAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTitleId, string companyId) {
            return base.Channel.GetPersonelTitleAsync(authenticationData, personelTitleId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ ListPersonelTitles(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelTitles(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTitleTempq7P8lEGZ> ListPersonelTitlesAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelTitlesAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ GetPersonelTask(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTaskId, string companyId) {
            return base.Channel.GetPersonelTask(authenticationData, personelTaskId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ> GetPersonelTaskAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelTaskId, string companyId) {
            return base.Channel.GetPersonelTaskAsync(authenticationData, personelTaskId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ ListPersonelTasks(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelTasks(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTaskTempq7P8lEGZ> ListPersonelTasksAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelTasksAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ GetPersonelJob(SafetyHealthIntegration.AuthenticationData authenticationData, string personelJobId, string companyId) {
            return base.Channel.GetPersonelJob(authenticationData, personelJobId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ> GetPersonelJobAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelJobId, string companyId) {
            return base.Channel.GetPersonelJobAsync(authenticationData, personelJobId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ ListPersonelJobs(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelJobs(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelJobTempq7P8lEGZ> ListPersonelJobsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelJobsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ GetDepartment(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentId, string companyId) {
            return base.Channel.GetDepartment(authenticationData, departmentId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ> GetDepartmentAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentId, string companyId) {
            return base.Channel.GetDepartmentAsync(authenticationData, departmentId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ ListDepartments(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListDepartments(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentTempq7P8lEGZ> ListDepartmentsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListDepartmentsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ GetDepartmentUnit(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentUnitId, string companyId) {
            return base.Channel.GetDepartmentUnit(authenticationData, departmentUnitId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ> GetDepartmentUnitAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string departmentUnitId, string companyId) {
            return base.Channel.GetDepartmentUnitAsync(authenticationData, departmentUnitId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ ListDepartmentUnits(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListDepartmentUnits(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfDepartmentUnitTempq7P8lEGZ> ListDepartmentUnitsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListDepartmentUnitsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ GetLocation(SafetyHealthIntegration.AuthenticationData authenticationData, string locationId, string companyId) {
            return base.Channel.GetLocation(authenticationData, locationId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ> GetLocationAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string locationId, string companyId) {
            return base.Channel.GetLocationAsync(authenticationData, locationId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ ListLocations(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListLocations(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfLocationTempq7P8lEGZ> ListLocationsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListLocationsAsync(authenticationData, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ GetPersonel(SafetyHealthIntegration.AuthenticationData authenticationData, string personelId, string companyId) {
            return base.Channel.GetPersonel(authenticationData, personelId, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ> GetPersonelAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string personelId, string companyId) {
            return base.Channel.GetPersonelAsync(authenticationData, personelId, companyId);
        }
        
        public SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ ListPersonels(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonels(authenticationData, companyId);
        }
        
        public System.Threading.Tasks.Task<SafetyHealthIntegration.OperationResultOfPersonelTempq7P8lEGZ> ListPersonelsAsync(SafetyHealthIntegration.AuthenticationData authenticationData, string companyId) {
            return base.Channel.ListPersonelsAsync(authenticationData, companyId);
        }
    }
}
