using ObreVio.Objects.Domain.Education;
using System;

namespace Dorlevel.HR.Business.Education
{
    public static class EducationPlanRequestBiz
    {
        public static EducationPlanRequestDTO GetRequestDto(int requestId) { throw new System.NotImplementedException(); }
        public static void CancelRequest(int id) { throw new System.NotImplementedException(); }
    }
}
