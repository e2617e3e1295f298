/*
 * Gives each kind of per-employee record a business class built on BaseBusiness. List records, of
 * which an employee may have many, derive from EmployeeListBusiness. Its constructor finds the
 * DTO's EmployeeId property once by reflection. That property is then used both to check the owner
 * of a loaded record and to add an owner condition to queries. Single records derive straight from
 * BaseBusiness with EmployeeId as their key name. The subclasses differ only in the DTO type and
 * the key name they hand to the base, except the relative class, which adds one owner-scoped
 * query.
 */
using System;
using System.Reflection;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using NHibernate.Criterion;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Employee
{
    /// <summary>
    /// A list of records that belong to an employee (certificates, experiences, ...): the uniform
    /// operations, and a record read or checked only under its own employee.
    /// </summary>
    public abstract class EmployeeListBusiness<TDto> : BaseBusiness<TDto, int> where TDto : class, IHRDTO, new()
    {
        /// <summary>
        /// Reflected EmployeeId property of TDto, resolved once in the constructor and shared by
        /// every owner check and owner query; it is never reassigned after construction.
        /// </summary>
        private readonly PropertyInfo _employee;

        protected EmployeeListBusiness(string key) : base(key)
        {
            // The lookup always uses the fixed name EmployeeId, whatever key name the subclass
            // passes to the base, and the later GetValue, PropertyType and Name uses all depend on
            // this property.
            _employee = CriteriaTranslator.FindProperty(typeof(TDto), "EmployeeId");
        }

        public TDto GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO filter)
        {
            // The record is loaded by its own id first and the owner check runs afterwards, so a
            // record of another employee is still loaded and then thrown away.
            var record = GetById(id, filter);
            // Both sides are compared as strings, so the owner property may be any type that
            // formats like the int; e.g. a property value 42 becomes "42", which matches
            // employeeId 42, while 43 does not. A missing record and a record of another employee
            // both yield null, so callers cannot tell these cases apart.
            return record != null && Convert.ToString(_employee.GetValue(record)) == employeeId.ToString() ? record : null;
        }

        public bool IsExistsByEmployee(int employeeId, int id)
        {
            // No filter is passed because only presence matters; the result is true only when the
            // id exists and that record belongs to this employee.
            return GetByIdFromEmployee(employeeId, id, null) != null;
        }

        /// <summary>The employee's records that also match the restriction.</summary>
        protected bool AnyOfEmployee(int employeeId, ICriterion restriction)
        {
            // The int id is handed to CriteriaTranslator.Convert together with the property's own
            // type before it becomes the owner value of the equality restriction.
            var owner = CriteriaTranslator.Convert(employeeId, _employee.PropertyType);
            // The owner condition is ANDed with the caller's restriction, so a record counts only
            // if it meets both; the full matching list is fetched and only its Count is used.
            return Find(Restrictions.And(Restrictions.Eq(_employee.Name, owner), restriction)).Count > 0;
        }
    }

    public class EmployeeCertificateBusiness : EmployeeListBusiness<EmployeeCertificateDTO>, IEmployeeCertificateBusiness
    {
        /// <summary>
        /// Only the key name passed to the base differs between the list classes; owner checks
        /// still go through EmployeeId.
        /// </summary>
        public EmployeeCertificateBusiness() : base("CertificateTraId") { }
    }

    public class EmployeeCompetenceBusiness : EmployeeListBusiness<EmployeeCompetenceDTO>, IEmployeeCompetenceBusiness
    {
        public EmployeeCompetenceBusiness() : base("Id") { }
    }

    public class EmployeeDriverLicenseBusiness : EmployeeListBusiness<EmployeeDriverLicenseDTO>, IEmployeeDriverLicenseBusiness
    {
        public EmployeeDriverLicenseBusiness() : base("Id") { }
    }

    public class EmployeeExperienceBusiness : EmployeeListBusiness<EmployeeExperienceDTO>, IEmployeeExperienceBusiness
    {
        public EmployeeExperienceBusiness() : base("ExperienceID") { }
    }

    public class EmployeePrizePunishmentBusiness : EmployeeListBusiness<EmployeePrizePunishmentDTO>, IEmployeePrizePunishmentBusiness
    {
        public EmployeePrizePunishmentBusiness() : base("EmployeePrizePunishmentId") { }
    }

    public class EmployeeReferenceBusiness : EmployeeListBusiness<EmployeeReferenceDTO>, IEmployeeReferenceBusiness
    {
        public EmployeeReferenceBusiness() : base("ReferenceID") { }
    }

    public class EmployeeRelativeBusiness : EmployeeListBusiness<EmployeeRelativeDTO>, IEmployeeRelativeBusiness
    {
        public EmployeeRelativeBusiness() : base("RelativeId") { }

        /// <summary>Whether the employee already has a relative of this type.</summary>
        public bool IsExistRelativeType(int employeeId, int p1)
        {
            // True when at least one relative of this employee has RelativeType equal to p1;
            // relatives of other employees are never counted.
            return AnyOfEmployee(employeeId, Restrictions.Eq("RelativeType", p1));
        }
    }

    public class EmployeeVisaBusiness : EmployeeListBusiness<VisaDTO>, IEmployeeVisaBusiness
    {
        public EmployeeVisaBusiness() : base("Id") { }
    }

    // The employee's single records: views of the employee's row, keyed by EmployeeId.
    public class EmployeeBankAccountBusiness : BaseBusiness<EmployeeBankAccountDTO, int>, IEmployeeBankAccountBusiness
    {
        public EmployeeBankAccountBusiness() : base("EmployeeId") { }
    }

    public class EmployeeBaseBusiness : BaseBusiness<EmployeeBaseDTO, int>, IEmployeeBaseBusiness
    {
        public EmployeeBaseBusiness() : base("EmployeeId") { }
    }

    public class EmployeeBodySizeBusiness : BaseBusiness<EmployeeBodySizeDTO, int>, IEmployeeBodySizeBusiness
    {
        public EmployeeBodySizeBusiness() : base("EmployeeId") { }
    }

    public class EmployeeCommunicationBusiness : BaseBusiness<EmployeeCommuncationDTO, int>, IEmployeeCommunicationBusiness
    {
        public EmployeeCommunicationBusiness() : base("EmployeeId") { }
    }

    public class EmployeeIdentityBusiness : BaseBusiness<EmployeeIdentityDTO, int>, IEmployeeIdentityBusiness
    {
        public EmployeeIdentityBusiness() : base("EmployeeId") { }
    }

    public class EmployeeLanguageBusiness : BaseBusiness<EmployeeLanguageDTO, int>, IEmployeeLanguageBusiness
    {
        public EmployeeLanguageBusiness() : base("EmployeeId") { }
    }

    public class EmployeePersonalDetailBusiness : BaseBusiness<EmployeePersonalDetailDTO, int>, IEmployeePersonalDetailBusiness
    {
        public EmployeePersonalDetailBusiness() : base("EmployeeId") { }
    }

    public class EmployeeSpecialFieldBusiness : BaseBusiness<EmployeeSpecialFieldDTO, int>, IEmployeeSpecialFieldBusiness
    {
        public EmployeeSpecialFieldBusiness() : base("EmployeeId") { }
    }
}
