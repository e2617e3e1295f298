using System.Collections.Generic;
using System;
using Dorlevel.HR.DTO.Api.Leave;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Absentee
{
    public class Leave
    {
    
        public List<LeaveDTO> GetAllUsedLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate) { throw new System.NotImplementedException(); }
        public LeaveSummaryDTO GetSummary(int employeeId) { throw new System.NotImplementedException(); }
        public List<EarnedLeaveSummaryDTO> GetEarnedLeaveSummaryList(int employeeId) { throw new System.NotImplementedException(); }
        public LeaveApiDTO GetById(int id) { throw new System.NotImplementedException(); }
        public LeaveApiDTO GetAbsenteePlanById(int absenteePlanId) { throw new System.NotImplementedException(); }
        public string ValidateAbsenceRequest(LeaveApiDTO model) { throw new System.NotImplementedException(); }
        public string ValidatePlan(AbsenteePlanDTO model) { throw new System.NotImplementedException(); }
        public bool IsAbsenteeComesFromAbsenteePlan(int absenteeId) { throw new System.NotImplementedException(); }
        public int AddAbsenceRequestForSubEmployee(LeaveApiDTO model) { throw new System.NotImplementedException(); }
        public int AddAbsenceRequest(LeaveApiDTO model) { throw new System.NotImplementedException(); }
        public void AddAbsencePlan(AbsenteePlanDTO model, object isB2E) { throw new System.NotImplementedException(); }
        public void AddAbsenteeRequestFromAbsenteePlan(LeaveApiDTO absenteeRequest, int absenteePlanId) { throw new System.NotImplementedException(); }
        public void Edit(LeaveApiDTO model) { throw new System.NotImplementedException(); }
        public string Delete(int id) { throw new System.NotImplementedException(); }
        public void DeleteAbsenteePlanById(int absenteePlanId) { throw new System.NotImplementedException(); }
    }
}
