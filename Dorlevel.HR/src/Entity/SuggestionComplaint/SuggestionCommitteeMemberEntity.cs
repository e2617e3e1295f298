namespace Dorlevel.HR.Entity.SuggestionComplaint
{
    /// <summary>An employee sitting on the committee that evaluates the suggestions of a category (SuggestionCategoryDTO.CommitteeCode).</summary>
    public class SuggestionCommitteeMemberEntity
    {
        public virtual int Id { get; set; }
        public virtual int CommitteeCode { get; set; }
        public virtual int EmployeeId { get; set; }
    }
}
