using System;

namespace Dorlevel.HR.DataAccess.B2E
{
    public static class AbsenteeDAO
    {
        public static object GetAbsenteeEntityFromAbsenteeAllEntity(object id) { throw new System.NotImplementedException(); }
    }
}
