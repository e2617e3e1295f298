/*
 * Defines NHibernate by-code mappings for absences, their types, reasons, plans, documents and
 * mails, earned leave, approval definitions and instances, and employee photos. Every class but
 * the last is an HRClassMapping subclass, and its whole setup is the one name string it passes to
 * the base constructor. The last class maps a read-only view of the employee table that supplies
 * only a display name.
 */
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.Entity.Approval;
using Dorlevel.HR.Entity.Employee;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.DataAccess.Mappings
{
    // Leave, absence and approval records (see HRClassMapping).
    public class AbsenceTypeMap : HRClassMapping<AbsenceTypeDTO> { public AbsenceTypeMap() : base("AbsenceTypeId") { } }
    public class AbsenceTypeReasonMap : HRClassMapping<AbsenceTypeReasonDTO> { public AbsenceTypeReasonMap() : base("AbsenceTypeReasonId") { } }
    public class AbsenteeEntityMap : HRClassMapping<AbsenteeEntity> { public AbsenteeEntityMap() : base("AbsenteeId") { } }
    public class AbsenteePlanMap : HRClassMapping<AbsenteePlanDTO> { public AbsenteePlanMap() : base("EmployeePlanId") { } }
    public class AbsenteeDocumentEntityMap : HRClassMapping<AbsenteeDocumentEntity> { public AbsenteeDocumentEntityMap() : base("DocumentId") { } }
    public class AbsenteeMailEntityMap : HRClassMapping<AbsenteeMailEntity> { public AbsenteeMailEntityMap() : base("Id") { } }
    public class EarnedLeaveMap : HRClassMapping<EarnedLeaveDTO> { public EarnedLeaveMap() : base("EarnedLeaveId") { } }
    /// <summary>
    /// The four approval maps and AbsenteeMailEntityMap pass the plain name Id instead of a
    /// type-specific one.
    /// </summary>
    public class ApprovalDefEntityMap : HRClassMapping<ApprovalDefEntity> { public ApprovalDefEntityMap() : base("Id") { } }
    public class ApprovalDefStepEntityMap : HRClassMapping<ApprovalDefStepEntity> { public ApprovalDefStepEntityMap() : base("Id") { } }
    public class ApprovalInsMasterMap : HRClassMapping<ApprovalInsMasterDTO> { public ApprovalInsMasterMap() : base("Id") { } }
    public class ApprovalInsStepEntityMap : HRClassMapping<ApprovalInsStepEntity> { public ApprovalInsStepEntityMap() : base("Id") { } }
    /// <summary>
    /// Passes EmployeeId rather than a name of its own, as the plan map above passes
    /// EmployeePlanId.
    /// </summary>
    public class EmployeePhotoEntityMap : HRClassMapping<EmployeePhotoEntity> { public EmployeePhotoEntityMap() : base("EmployeeId") { } }

    /// <summary>The name shown for an employee, read from the employee table (never written through it).</summary>
    public class EmployeeNameSurnameEntityMap : ClassMapping<EmployeeNameSurnameEntity>
    {
        public EmployeeNameSurnameEntityMap()
        {
            Table("HR_EmployeeAllEntity");
            // Lazy(false) means NHibernate builds no proxy, so every load returns the real object.
            Lazy(false);
            // Immutable: NHibernate never issues an UPDATE for changes made to loaded instances.
            Mutable(false);
            // With Assigned, NHibernate generates no id and uses the EmployeeId column value as it
            // is.
            Id(x => x.Id, m => { m.Column("EmployeeId"); m.Generator(Generators.Assigned); });
            // A formula is computed in the SELECT and never written. For example, Name X and
            // Surname Y read as "X Y". The || operator is SQL-standard concatenation, so the
            // database must support it.
            Property(x => x.NameSurname, m => m.Formula("(Name || ' ' || Surname)"));
        }
    }
}
