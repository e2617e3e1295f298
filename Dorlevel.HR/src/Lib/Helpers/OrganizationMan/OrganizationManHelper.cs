using System;

namespace Dorlevel.HR.Lib.Helpers.OrganizationMan
{
    public static class OrganizationManHelper
    {
        public static bool HasPersonOrganizationalAssignment(object employeeId) { throw new System.NotImplementedException(); }
    
        public static bool HasUserOrganizationalAssignment() { throw new System.NotImplementedException(); }
    }
}
