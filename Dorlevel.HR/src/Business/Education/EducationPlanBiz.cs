using ObreVio.Objects.Domain.Education;
using System;

namespace Dorlevel.HR.Business.Education
{
    public static class EducationPlanBiz
    {
        public static EducationPlanDTO GetEducationPlanDto(string planId) { throw new System.NotImplementedException(); }
    }
}
