using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;

namespace Dorlevel.HR.DataAccess.Mappings
{
    // The sign-in's records: HR users, employees, SSO users and web sessions (see HRClassMapping).
    public class HRUserBaseEntityMap : HRClassMapping<HRUserBaseEntity> { public HRUserBaseEntityMap() : base("UserId") { } }
    public class EmployeeAllEntityMap : HRClassMapping<EmployeeAllEntity> { public EmployeeAllEntityMap() : base("EmployeeId") { } }
    public class SsoUserEntityMap : HRClassMapping<SsoUserEntity> { public SsoUserEntityMap() : base("Id") { } }
    public class NetSessionEntityMap : HRClassMapping<NetSessionEntity> { public NetSessionEntityMap() : base("UserId") { } }
}
