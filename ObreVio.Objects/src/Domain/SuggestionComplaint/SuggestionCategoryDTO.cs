/*
 * Describes a suggestion category with its code, external code, name, description, committee code
 * and situation. Unlike the assignment type, SituationCode here is a non-nullable int.
 */
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;

namespace ObreVio.Objects.Domain.SuggestionComplaint
{
	public class SuggestionCategoryDTO : IHRDTO
    {
		public virtual int Code { get; set; }
        public virtual string ExtCode { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual int CommitteeCode { get; set; }
        public virtual SuggestionSituationDTO Situation { get; set; }
        public virtual int SituationCode { get; set; }
    }
}
