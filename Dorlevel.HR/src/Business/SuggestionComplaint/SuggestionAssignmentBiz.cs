using System;
using ObreVio.Objects.Domain.SuggestionComplaint;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    public class SuggestionAssignmentBiz
    {
    
        public object GetAssignedSuggestionList(int memberEmpId) { throw new System.NotImplementedException(); }
        public object GetDto(int? id) { throw new System.NotImplementedException(); }
        public void Add(SuggestionAssignmentDTO model) { throw new System.NotImplementedException(); }
        public void Edit(SuggestionAssignmentDTO model) { throw new System.NotImplementedException(); }
        public object GetMembersAssignments(int suggestionId) { throw new System.NotImplementedException(); }
        public object HasMemberAssignment(int suggestionId) { throw new System.NotImplementedException(); }
        public object IsInCommittee(int employeeId) { throw new System.NotImplementedException(); }
        public object GetB2EViewData(int employeeId) { throw new System.NotImplementedException(); }
    }
}
