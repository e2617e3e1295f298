/*
 * Declares the suggestion and complaint contract, built on IBusinessAdapter. It covers an
 * employee's own suggestions, situation and category lookup lists, committee membership,
 * assignment of suggestions to members, and B2E view data.
 */
using System.Collections.Generic;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.SuggestionComplaint;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Adapters.SuggestionComplaint
{
    public interface ISuggestionComplaintBusinessAdapter : IBusinessAdapter
    {
        List<SuggestionDTO> GetEmployeesSuggestions(int employeeId);
        void AddSuggestion(SuggestionDTO model);
        void DeleteSuggestion(int id);
        /// <summary>
        /// Takes a nullable id, as GetSuggestionAssignment also does.
        /// </summary>
        SuggestionDTO GetSuggestion(int? id);
        void UpdateSuggestion(SuggestionDTO dto);
        List<SuggestionSituationDTO> GetSuggestionSituationList();
        List<SuggestionCategoryDTO> GetCategoryList();
        List<SuggestionAssignmentDTO> GetAssignedSuggestionList(int memberEmpId);
        SuggestionAssignmentDTO GetSuggestionAssignment(int? id);
        void AddSuggestionAssignment(SuggestionAssignmentDTO model);
        void UpdateSuggestionAssignment(SuggestionAssignmentDTO model);
        /// <summary>
        /// Returns IList, whereas every other list method here returns List.
        /// </summary>
        IList<SuggestionAssignmentDTO> GetMembersAssignments(int suggestionId);
        bool IsInCommittee(int employeeId);
        bool HasMemberAssignment(int suggestionId);
        B2ESuggestionComplaintViewData GetB2EViewData(int employeeId);
    }
}
