using System;

namespace Dorlevel.HR.Business.Education
{
    public static class EducationPlanRequestBiz
    {
        public static string GetRequestDto(int requestId) { throw new System.NotImplementedException(); }
        public static void CancelRequest(int id) { throw new System.NotImplementedException(); }
    }
}
