/*
 * Each class here serves one kind of organisation reference record by deriving from BaseBusiness
 * with its DTO and key type, and adds nothing of its own. Every constructor passes the property
 * name "Code" to the base constructor, and the key type is what tells the classes apart. The key
 * is a string for all of them except OperationalAreaBusiness and SectorBusiness, which use int.
 * Each class also implements its own interface, so callers can depend on the interface rather than
 * on the class.
 */
using System.Collections.Generic;
using Dorlevel.HR.Business.Interfaces.Organization;
using Dorlevel.HR.Business;
using Dorlevel.HR.DTO.Organization;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.Organization
{
    public class DepartmentBusiness : BaseBusiness<OrgDepartmentDTO, string>, IDepartmentBusiness
    {
        public DepartmentBusiness() : base("Code") { }
    }

    public class GradeBusiness : BaseBusiness<GradeDTO, string>, IGradeBusiness
    {
        public GradeBusiness() : base("Code") { }
    }

    public class MainRegionBusiness : BaseBusiness<MainRegionDTO, string>, IMainRegionBusiness
    {
        public MainRegionBusiness() : base("Code") { }
    }

    /// <summary>
    /// One of the two classes keyed by int instead of string, although it still passes "Code" to
    /// the base like the others.
    /// </summary>
    public class OperationalAreaBusiness : BaseBusiness<OperationalAreaDTO, int>, IOperationalAreaBusiness
    {
        public OperationalAreaBusiness() : base("Code") { }
    }

    public class PositionBusiness : BaseBusiness<PositionDTO, string>, IPositionBusiness
    {
        public PositionBusiness() : base("Code") { }
    }

    public class ProfessionBusiness : BaseBusiness<ProfessionDTO, string>, IProfessionBusiness
    {
        public ProfessionBusiness() : base("Code") { }
    }

    public class SectionBusiness : BaseBusiness<OrgSectionDTO, string>, ISectionBusiness
    {
        public SectionBusiness() : base("Code") { }
    }

    public class SectorBusiness : BaseBusiness<SectorDTO, int>, ISectorBusiness
    {
        public SectorBusiness() : base("Code") { }
    }

    public class SubRegionBusiness : BaseBusiness<SubRegionDTO, string>, ISubRegionBusiness
    {
        public SubRegionBusiness() : base("Code") { }
    }

    public class UnitBusiness : BaseBusiness<OrgUnitDTO, string>, IUnitBusiness
    {
        public UnitBusiness() : base("Code") { }
    }
}
