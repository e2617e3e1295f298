/*
 * Assigns a suggestion to an employee with a comment and a situation. Each related object sits
 * next to its numeric code, and only SituationCode may be null.
 */
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.Objects.Domain.SuggestionComplaint
{
	public class SuggestionAssignmentDTO: IHRDTO
	{
		public virtual int Id { get; set; }
		public virtual SuggestionDTO Suggestion { get; set; }
		public virtual int SuggestionCode { get; set; }
		public virtual EmployeeLookUpDTO Employee { get; set; }
		public virtual int EmployeeCode { get; set; }
		public virtual string Comment { get; set; }
		public virtual SuggestionSituationDTO Situation { get; set; }
		public virtual int? SituationCode { get; set; }
	}
}
