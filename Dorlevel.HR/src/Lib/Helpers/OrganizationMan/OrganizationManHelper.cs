using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;

namespace Dorlevel.HR.Lib.Helpers.OrganizationMan
{
    /// <summary>Whether an employee is placed in the organisation (an active employee with an organisational unit).</summary>
    public static class OrganizationManHelper
    {
        public static bool HasPersonOrganizationalAssignment(object employeeId)
        {
            var id = System.Convert.ToInt32(employeeId);
            return HRSession.Run(s =>
            {
                var employee = s.Get<EmployeeAllEntity>(id);
                return employee != null && employee.Active != YesNoEnum.No && employee.EntityId.HasValue;
            });
        }

        /// <summary>The same for the employee of the signed-in user.</summary>
        public static bool HasUserOrganizationalAssignment()
        {
            var user = HRSession.Run(s => s.Get<HRUserBaseEntity>(LogonDetail.Current.UserId));
            return user != null && user.EmployeeId.HasValue && HasPersonOrganizationalAssignment(user.EmployeeId.Value);
        }
    }
}
