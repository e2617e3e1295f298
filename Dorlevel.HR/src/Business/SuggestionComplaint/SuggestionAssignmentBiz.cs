using ObreVio.Objects.UI.ViewData;
using System.Collections.Generic;
using System;
using ObreVio.Objects.Domain.SuggestionComplaint;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    public static class SuggestionAssignmentBiz
    {
    
        public static List<SuggestionAssignmentDTO> GetAssignedSuggestionList(int memberEmpId) { throw new System.NotImplementedException(); }
        public static SuggestionAssignmentDTO GetDto(int? id) { throw new System.NotImplementedException(); }
        public static void Add(SuggestionAssignmentDTO model) { throw new System.NotImplementedException(); }
        public static void Edit(SuggestionAssignmentDTO model) { throw new System.NotImplementedException(); }
        public static IList<SuggestionAssignmentDTO> GetMembersAssignments(int suggestionId) { throw new System.NotImplementedException(); }
        public static bool HasMemberAssignment(int suggestionId) { throw new System.NotImplementedException(); }
        public static bool IsInCommittee(int employeeId) { throw new System.NotImplementedException(); }
        public static B2ESuggestionComplaintViewData GetB2EViewData(int employeeId) { throw new System.NotImplementedException(); }
    }
}
