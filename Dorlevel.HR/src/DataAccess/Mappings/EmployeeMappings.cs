/*
 * Registers NHibernate class mappings for employee data. The single-row employee records share
 * EmployeeViewMap, which points them at one table keyed by EmployeeId and adds a constant HasValue
 * where the type has one. The list and self-service types map straight through HRClassMapping with
 * their own key property. Each derived map only names its key and any column or formula that
 * differs.
 */
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity.B2E;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Main;
using Dorlevel.HR.Entity.Recruit;
using ObreVio.Objects.Domain.B2E.Notification;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Main;

namespace Dorlevel.HR.DataAccess.Mappings
{
    /// <summary>
    /// A view of the employee's one row (the sign-in's employee table, keyed by EmployeeId): the
    /// employee resource and its single records (identity, personal detail, languages, ...) read and
    /// write their own columns of that row. HasValue is not stored: a record that is read has a value.
    /// </summary>
    public abstract class EmployeeViewMap<T> : HRClassMapping<T> where T : class
    {
        /// <summary>
        /// Every view type is keyed by EmployeeId, so the records of one employee all share the
        /// same key value.
        /// </summary>
        protected EmployeeViewMap() : base("EmployeeId")
        {
            Table("HR_EmployeeAllEntity");
            // This is checked by reflection, so a view type without a HasValue property gets no
            // mapping for it. As a formula, HasValue is read-only and always 1.
            if (typeof(T).GetProperty("HasValue") != null)
                Property("HasValue", m => m.Formula("1"));
        }
    }

    public class EmployeeApiMap : EmployeeViewMap<EmployeeApiDTO>
    {
        public EmployeeApiMap()
        {
            // The DTO's EmployeeCode reads the EmployeeNo column.
            Property("EmployeeCode", m => m.Column("EmployeeNo"));
            // NameSurname is computed in SQL by joining Name and Surname with a space, and as a
            // formula it is never written back.
            Property("NameSurname", m => m.Formula("(Name || ' ' || Surname)"));
        }
    }
    /// <summary>
    /// These maps add nothing to EmployeeViewMap; their table, key and HasValue all come from the
    /// base.
    /// </summary>
    public class EmployeeIdentityMap : EmployeeViewMap<EmployeeIdentityDTO> { }
    public class EmployeePersonalDetailMap : EmployeeViewMap<EmployeePersonalDetailDTO> { }
    public class EmployeeLanguageMap : EmployeeViewMap<EmployeeLanguageDTO> { }
    public class EmployeeBankAccountMap : EmployeeViewMap<EmployeeBankAccountDTO> { }
    /// <summary>
    /// EmployeeBaseMap repeats the EmployeeCode-to-EmployeeNo mapping of EmployeeApiMap.
    /// </summary>
    public class EmployeeBaseMap : EmployeeViewMap<EmployeeBaseDTO> { public EmployeeBaseMap() { Property("EmployeeCode", m => m.Column("EmployeeNo")); } }
    public class EmployeeBodySizeMap : EmployeeViewMap<EmployeeBodySizeDTO> { }
    public class EmployeeCommuncationMap : EmployeeViewMap<EmployeeCommuncationDTO> { }
    public class EmployeeSpecialFieldMap : EmployeeViewMap<EmployeeSpecialFieldDTO> { }

    // The employee's lists, each record in its own table (see HRClassMapping).
    public class EmployeeCertificateMap : HRClassMapping<EmployeeCertificateDTO> { public EmployeeCertificateMap() : base("CertificateTraId") { } }
    /// <summary>
    /// Each list map passes its record's own key name, for example Id here and ExperienceID for
    /// experiences.
    /// </summary>
    public class EmployeeCompetenceMap : HRClassMapping<EmployeeCompetenceDTO> { public EmployeeCompetenceMap() : base("Id") { } }
    public class EmployeeDriverLicenseMap : HRClassMapping<EmployeeDriverLicenseDTO> { public EmployeeDriverLicenseMap() : base("Id") { } }
    public class EmployeeExperienceMap : HRClassMapping<EmployeeExperienceDTO> { public EmployeeExperienceMap() : base("ExperienceID") { } }
    public class EmployeePrizePunishmentMap : HRClassMapping<EmployeePrizePunishmentDTO> { public EmployeePrizePunishmentMap() : base("EmployeePrizePunishmentId") { } }
    public class EmployeeReferenceMap : HRClassMapping<EmployeeReferenceDTO> { public EmployeeReferenceMap() : base("ReferenceID") { } }
    public class EmployeeRelativeMap : HRClassMapping<EmployeeRelativeDTO> { public EmployeeRelativeMap() : base("RelativeId") { } }
    /// <summary>
    /// Although VisaDTO carries EmployeeId, it is keyed by its own Id, so one employee can have
    /// many visas.
    /// </summary>
    public class EmployeeVisaMap : HRClassMapping<VisaDTO> { public EmployeeVisaMap() : base("Id") { } }
    /// <summary>
    /// Entity classes are mapped the same way as the DTOs.
    /// </summary>
    public class EmployeePositionHistoryEntityMap : HRClassMapping<EmployeePositionHistoryEntity> { public EmployeePositionHistoryEntityMap() : base("OrgHistoryId") { } }
    public class EmployeeDocumentEntityMap : HRClassMapping<EmployeeDocumentEntity> { public EmployeeDocumentEntityMap() : base("Id") { } }

    // Self-service records.
    public class B2EChangeEntityMap : HRClassMapping<B2EChangeEntity> { public B2EChangeEntityMap() : base("Id") { } }
    public class B2ENotificationMap : HRClassMapping<B2ENotificationDTO> { public B2ENotificationMap() : base("Id") { } }
    public class PhotoMap : HRClassMapping<PhotoDTO> { public PhotoMap() : base("Id") { } }
    /// <summary>
    /// AnnouncementDTO and AdvertisementEntity are keyed by AnnouncementId and AdvertisementId
    /// rather than Id.
    /// </summary>
    public class AnnouncementMap : HRClassMapping<AnnouncementDTO> { public AnnouncementMap() : base("AnnouncementId") { } }
    public class AnnouncementDocumentEntityMap : HRClassMapping<AnnouncementDocumentEntity> { public AnnouncementDocumentEntityMap() : base("Id") { } }
    public class AdvertisementEntityMap : HRClassMapping<AdvertisementEntity> { public AdvertisementEntityMap() : base("AdvertisementId") { } }
}
