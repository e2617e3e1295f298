/*
 * Records which committee member handles a suggestion, with that member's comment and optional
 * situation, and builds the self-service view that shows the assignments tab only to committee
 * members. Reads go through HRSession.Run and writes through HRSession.Write, each handing a
 * session to a lambda. The private Assignments and Fill helpers load rows and attach the related
 * suggestion and situation objects. Add and Edit both end in Situate, which copies a set situation
 * onto the suggestion itself inside the same Write call, so the suggestion follows its
 * assignment's situation.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.SuggestionComplaint;
using Dorlevel.HR.Lib.Helpers.B2E;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    /// <summary>Suggestions assigned to committee members, with each member's comment and situation.</summary>
    public static class SuggestionAssignmentBiz
    {
        /// <summary>
        /// Returns assignments whose EmployeeCode equals the member's id, in ascending Id, each
        /// filled with its suggestion and situation.
        /// </summary>
        public static List<SuggestionAssignmentDTO> GetAssignedSuggestionList(int memberEmpId)
        {
            return HRSession.Run(s => Assignments(s, "EmployeeCode", memberEmpId));
        }

        /// <summary>
        /// A null id gives null without opening a session; an id with no row also gives null,
        /// because Fill passes null through.
        /// </summary>
        public static SuggestionAssignmentDTO GetDto(int? id)
        {
            return id.HasValue ? HRSession.Run(s => Fill(s, s.Get<SuggestionAssignmentDTO>(id.Value))) : null;
        }

        /// <summary>Assigns the suggestion to a member; the suggestion takes the assignment's situation when it carries one.</summary>
        public static void Add(SuggestionAssignmentDTO model)
        {
            HRSession.Write(s =>
            {
                // Checked first, so a missing suggestion ends in KeyNotFoundException before a key
                // is taken or anything is saved.
                if (s.Get<SuggestionDTO>(model.SuggestionCode) == null)
                    throw new KeyNotFoundException("Suggestion " + model.SuggestionCode + " not found.");
                // The new Id is the largest stored Id plus one: 41 when the largest is 40, or 1 on
                // an empty table (see SuggestionBiz.NextKey).
                model.Id = SuggestionBiz.NextKey<SuggestionAssignmentDTO>(s, "Id");
                s.Save(model);
                // Runs after Save, so the assignment is stored even when it carries no situation
                // and Situate returns at once.
                Situate(s, model);
            });
        }

        /// <summary>The member's comment and situation change.</summary>
        public static void Edit(SuggestionAssignmentDTO model)
        {
            HRSession.Write(s =>
            {
                // Only Comment and SituationCode are copied onto the loaded row; the assignment's
                // suggestion and member stay as stored.
                var current = s.Get<SuggestionAssignmentDTO>(model.Id);
                if (current == null)
                    throw new KeyNotFoundException("Suggestion assignment " + model.Id + " not found.");
                current.Comment = model.Comment;
                current.SituationCode = model.SituationCode;
                s.Update(current);
                // Clearing the situation here leaves the suggestion's situation unchanged, since
                // Situate returns on a null SituationCode.
                Situate(s, current);
            });
        }

        public static IList<SuggestionAssignmentDTO> GetMembersAssignments(int suggestionId)
        {
            return HRSession.Run(s => Assignments(s, "SuggestionCode", suggestionId));
        }

        public static bool HasMemberAssignment(int suggestionId)
        {
            // True when at least one assignment names the suggestion; every such assignment is
            // loaded and filled just to be counted.
            return GetMembersAssignments(suggestionId).Count > 0;
        }

        public static bool IsInCommittee(int employeeId)
        {
            // Counts committee member rows with this EmployeeId in the database rather than
            // loading them.
            return HRSession.Run(s => s.CreateCriteria<SuggestionCommitteeMemberEntity>().Add(Restrictions.Eq("EmployeeId", employeeId))
                .SetProjection(Projections.RowCount()).UniqueResult<int>() > 0);
        }

        /// <summary>Own suggestions always; the assignments tab for committee members.</summary>
        public static B2ESuggestionComplaintViewData GetB2EViewData(int employeeId)
        {
            var result = new B2ESuggestionComplaintViewData();
            result.MySuggestionsTab.Visible = true;
            // The own-suggestions tab is always on; the assignments tab needs committee
            // membership.
            result.MySuggestionAssignmentsTab.Visible = IsInCommittee(employeeId);
            // The layout button and widget copy the menu item's visibility, which HasVisibleTabs
            // derives from the tabs set above.
            result.MenuItem.Visible = B2EViewDataHelper.HasVisibleTabs(result);
            result.LayoutButtonVisible = result.MenuItem.Visible;
            result.WidgetVisible = result.MenuItem.Visible;
            return result;
        }

        private static void Situate(ISession s, SuggestionAssignmentDTO assignment)
        {
            if (!assignment.SituationCode.HasValue) return;
            var suggestion = s.Get<SuggestionDTO>(assignment.SuggestionCode);
            // The assignment holds the situation as an int and the suggestion as a string, so 3 is
            // stored as "3"; SuggestionBiz.Fill parses it back.
            suggestion.SituationCode = assignment.SituationCode.Value.ToString();
            s.Update(suggestion);
        }

        private static List<SuggestionAssignmentDTO> Assignments(ISession s, string property, int value)
        {
            // property names the column to match, EmployeeCode for a member's list or
            // SuggestionCode for a suggestion's; each row is filled in the same session.
            return s.CreateCriteria<SuggestionAssignmentDTO>().Add(Restrictions.Eq(property, value)).AddOrder(Order.Asc("Id"))
                .List<SuggestionAssignmentDTO>().Select(a => Fill(s, a)).ToList();
        }

        private static SuggestionAssignmentDTO Fill(ISession s, SuggestionAssignmentDTO dto)
        {
            if (dto == null) return null;
            // The suggestion is filled as well, so its category and situation arrive with the
            // assignment.
            dto.Suggestion = SuggestionBiz.Fill(s, s.Get<SuggestionDTO>(dto.SuggestionCode));
            dto.Situation = dto.SituationCode.HasValue ? s.Get<SuggestionSituationDTO>(dto.SituationCode.Value) : null;
            return dto;
        }
    }
}
