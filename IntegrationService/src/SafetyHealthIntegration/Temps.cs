// Data contracts of the safety system's HrIntegrationService that the generated client (Model.cs) names
// but does not hold. The members are those the transformers set; the education, region and task
// records are only named by operations that nothing calls, so they carry no members.
using System.Runtime.Serialization;
using IntegrationService.Model;

namespace SafetyHealthIntegration
{
    /// <summary>
    /// The serializer matches this DataContract's Name and Namespace on the wire, so they must
    /// equal the service's contract, while the C# class name can differ. Without an Order on the
    /// DataMembers, the members are written in ordinal alphabetical order of name: Code, CompanyId,
    /// IsActive, IsPHSU, Name.
    /// </summary>
    [DataContract(Name = "CompanyTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class CompanyTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Code { get; set; }
        /// <summary>
        /// bool is not nullable and DataMember emits default values, so an unset flag is always
        /// sent as false, never omitted. The same holds for every IsActive and Is flag below.
        /// </summary>
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public bool IsPHSU { get; set; }
        /// <summary>
        /// This holds any elements received for the contract that no DataMember matches. The
        /// serializer writes them back when the same object is sent again, so members this class
        /// does not declare survive a round trip.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// The same contract rules apply as for CompanyTemp. On the wire the members run alphabetically
    /// from Address to WebSite, with TelephoneNo before Title, not in the order declared here.
    /// </summary>
    [DataContract(Name = "LocationTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class LocationTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string LocationId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public string CompanyName { get; set; }
        /// <summary>
        /// As an int, DangerClass goes out as 0 when unset, and no range is checked in this class.
        /// </summary>
        [DataMember] public int DangerClass { get; set; }
        /// <summary>
        /// The element name on the wire is this property name exactly as written. To rename the
        /// property, set DataMember(Name) to the current name so it still matches the service.
        /// </summary>
        [DataMember] public bool IsSubContructor { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember] public string WebSite { get; set; }
        [DataMember] public string TelephoneNo { get; set; }
        [DataMember] public string Fax { get; set; }
        [DataMember] public string TaxOffice { get; set; }
        [DataMember] public string SocialSecurityNo { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string TaxNumber { get; set; }
        [DataMember] public string MailAddress { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Every id in these records is a string, so keys must be formatted as text before they are
    /// set, and nothing here parses or checks them.
    /// </summary>
    [DataContract(Name = "PersonelJobTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class PersonelJobTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string PersonelJobId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool IsActive { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Wire order is Code, CompanyId, Explanation, IsActive, Name, PersonelTitleId.
    /// </summary>
    [DataContract(Name = "PersonelTitleTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class PersonelTitleTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string PersonelTitleId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public string Explanation { get; set; }
        [DataMember] public string Code { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// The members match DepartmentUnitTemp except for the id and flag names, but the two are
    /// separate contracts, so a change to one does not carry over to the other.
    /// </summary>
    [DataContract(Name = "DepartmentTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class DepartmentTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string DepartmentId { get; set; }
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool IsEHSDepartment { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember] public bool IsActive { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "DepartmentUnitTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class DepartmentUnitTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string DepartmentUnitId { get; set; }
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool IsEHSUnit { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember] public bool IsActive { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// This record has 33 DataMembers. A null string member is still written, as an element marked
    /// nil, because EmitDefaultValue keeps its default of true.
    /// </summary>
    [DataContract(Name = "PersonelTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class PersonelTemp : IDTO, IExtensibleDataObject
    {
        [DataMember] public string PersonelId { get; set; }
        [DataMember] public string CompanyId { get; set; }
        [DataMember] public string LocationId { get; set; }
        [DataMember] public string SsLocationId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string MiddleName { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string IdentityNo { get; set; }
        [DataMember] public string RegistryNo { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember] public string DepartmentId { get; set; }
        [DataMember] public string DepartmentName { get; set; }
        [DataMember] public string DepartmentUnitId { get; set; }
        [DataMember] public string DepartmentUnitName { get; set; }
        [DataMember] public string PersonelJobId { get; set; }
        [DataMember] public string PersonelJobName { get; set; }
        [DataMember] public string PersonelTitleId { get; set; }
        [DataMember] public string PersonelTitleName { get; set; }
        /// <summary>
        /// BirthDate, RecruitmentDate and ReleaseDate are strings, so the serializer sends whatever
        /// text the setting code produced, with no date conversion or format check.
        /// </summary>
        [DataMember] public string BirthDate { get; set; }
        [DataMember] public string BirthPlace { get; set; }
        [DataMember] public string Sex { get; set; }
        [DataMember] public string CivilStatus { get; set; }
        [DataMember] public string BloodGroup { get; set; }
        [DataMember] public string EducationStatus { get; set; }
        [DataMember] public string RecruitmentDate { get; set; }
        [DataMember] public string ReleaseDate { get; set; }
        [DataMember] public string MobilePhoneNo { get; set; }
        [DataMember] public string OfficePhoneNo { get; set; }
        [DataMember] public string HomePhoneNo { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string PersonalEmail { get; set; }
        [DataMember] public bool IsActive { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// With no DataMember, this class, like the nine after it, serializes as an empty element, and
    /// anything the service sends for it is kept only in ExtensionData.
    /// </summary>
    [DataContract(Name = "EducationCategoryTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationCategoryTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducationTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducatorTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducatorTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducationPlanTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationPlanTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EduPlanEduContentTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EduPlanEduContentTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducationPlanPersonelTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationPlanPersonelTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducationContentTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationContentTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "EducationContentTypeTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class EducationContentTypeTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "RegionTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class RegionTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "PersonelTaskTemp", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class PersonelTaskTemp : IDTO, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// The DataContract Name, suffix included, must equal the service's name for this result. The
    /// serializer writes the members inherited from OperationResult before EntityDto and
    /// EntityDtoList.
    /// </summary>
    [DataContract(Name = "OperationResultOfCompanyTempq7P8lEGZ", Namespace = "http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public class OperationResultOfCompanyTempq7P8lEGZ : OperationResult
    {
        [DataMember] public CompanyTemp EntityDto { get; set; }
        /// <summary>
        /// When the service omits this element or sends it as nil, the array stays null. An empty
        /// list arrives as an empty array.
        /// </summary>
        [DataMember] public CompanyTemp[] EntityDtoList { get; set; }
    }
}
