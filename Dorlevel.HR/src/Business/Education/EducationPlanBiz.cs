using System;

namespace Dorlevel.HR.Business.Education
{
    public static class EducationPlanBiz
    {
        public static string GetEducationPlanDto(string p0) { throw new System.NotImplementedException(); }
    }
}
