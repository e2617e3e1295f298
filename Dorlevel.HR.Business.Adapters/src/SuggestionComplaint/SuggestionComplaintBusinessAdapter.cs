/*
 * Exposes suggestion and complaint operations to callers by passing each call straight to static
 * methods on SuggestionBiz or SuggestionAssignmentBiz, reached through the BSC alias. The class
 * holds no fields, so calls share no state here and need no set order. Arguments go through
 * unchanged and results come back unchanged, so every rule and check lives in those business
 * classes.
 */
using Dorlevel.HR.Business.Interfaces.SuggestionComplaint;
using Dorlevel.HR.DTO.Api.B2E.ViewData;
using Dorlevel.HR.DTO.SuggestionComplaint;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.UI.ViewData;
using System.Collections.Generic;
using BSC = Dorlevel.HR.Business.SuggestionComplaint;

namespace Dorlevel.HR.Business.Adapters.SuggestionComplaint
{
    public class SuggestionComplaintBusinessAdapter : ISuggestionComplaintBusinessAdapter
    {
        /// <summary>
        /// The employee id goes through unchecked; any filtering is done by SuggestionBiz.
        /// </summary>
        public List<SuggestionDTO> GetEmployeesSuggestions(int employeeId)
        {
            return BSC.SuggestionBiz.GetEmployeesSuggestionList(employeeId);
        }

        public List<SuggestionSituationDTO> GetSuggestionSituationList()
        {
            return BSC.SuggestionBiz.GetSuggestionSituationList();
        }

        public List<SuggestionCategoryDTO> GetCategoryList()
        {
            return BSC.SuggestionBiz.GetCategoryList();
        }

        public void AddSuggestion(SuggestionDTO model)
        {
            BSC.SuggestionBiz.Add(model);
        }

        public void DeleteSuggestion(int id)
        {
            BSC.SuggestionBiz.Delete(id);
        }

        /// <summary>
        /// A null id is forwarded as is, so what a missing id yields is decided by GetDto.
        /// </summary>
        public SuggestionDTO GetSuggestion(int? id)
        {
            return BSC.SuggestionBiz.GetDto(id);
        }

        public void UpdateSuggestion(SuggestionDTO dto)
        {
            BSC.SuggestionBiz.Edit(dto);
        }

        public List<SuggestionAssignmentDTO> GetAssignedSuggestionList(int memberEmpId)
        {
            return BSC.SuggestionAssignmentBiz.GetAssignedSuggestionList(memberEmpId);
        }

        /// <summary>
        /// Same as GetSuggestion, but the lookup goes to SuggestionAssignmentBiz.
        /// </summary>
        public SuggestionAssignmentDTO GetSuggestionAssignment(int? id)
        {
            return BSC.SuggestionAssignmentBiz.GetDto(id);
        }

        public void AddSuggestionAssignment(SuggestionAssignmentDTO model)
        {
            BSC.SuggestionAssignmentBiz.Add(model);
        }

        public void UpdateSuggestionAssignment(SuggestionAssignmentDTO model)
        {
            BSC.SuggestionAssignmentBiz.Edit(model);
        }

        /// <summary>
        /// Returns IList where the other list methods return List, so callers get the narrower
        /// interface.
        /// </summary>
        public IList<SuggestionAssignmentDTO> GetMembersAssignments(int suggestionId)
        {
            return BSC.SuggestionAssignmentBiz.GetMembersAssignments(suggestionId);
        }

        public bool HasMemberAssignment(int suggestionId)
        {
            return BSC.SuggestionAssignmentBiz.HasMemberAssignment(suggestionId);
        }

        public bool IsInCommittee(int employeeId)
        {
            return BSC.SuggestionAssignmentBiz.IsInCommittee(employeeId);
        }

        /// <summary>
        /// The view data is built by SuggestionAssignmentBiz, not SuggestionBiz.
        /// </summary>
        public B2ESuggestionComplaintViewData GetB2EViewData(int employeeId)
        {
            return BSC.SuggestionAssignmentBiz.GetB2EViewData(employeeId);
        }
    }
}
