/*
 * Reads absence types and their reasons through BaseBusiness, whose constructor receives the key
 * property name. The type list loads all reasons once and attaches each type's own reasons in
 * memory, instead of querying reasons once per type.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Absence;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Absentee
{
    public class AbsenceTypeBusiness : BaseBusiness<AbsenceTypeDTO, int>, IAbsenceTypeBusiness
    {
        public AbsenceTypeBusiness() : base("AbsenceTypeId") { }

        /// <summary>The types in use (not passive), each with its reasons, by name.</summary>
        public object GetAbsenceTypeList()
        {
            var reasons = new AbsenceTypeReasonBusiness().All();
            // Only types whose Passive is 0 are listed, sorted by name.
            var types = Find(Restrictions.Eq("Passive", 0)).OrderBy(t => t.Name).ToList();
            foreach (var t in types)
                t.AbsenceTypeReason = reasons.Where(r => r.AbsenceTypeId == t.AbsenceTypeId).ToList();
            return types;
        }
    }

    public class AbsenceTypeReasonBusiness : BaseBusiness<AbsenceTypeReasonDTO, int>, IAbsenceTypeReasonBusiness
    {
        public AbsenceTypeReasonBusiness() : base("AbsenceTypeReasonId") { }

        public bool IsExistsByAbsenceType(int absenceTypeId, int absenceTypeReasonId)
        {
            var reason = GetById(absenceTypeReasonId);
            // Returns false both when the reason does not exist and when it belongs to another
            // type.
            return reason != null && reason.AbsenceTypeId == absenceTypeId;
        }

        internal IList<AbsenceTypeReasonDTO> All()
        {
            return Find(null);
        }
    }
}
