/*
 * Represents a suggestion situation with a code, name, optional score and long description.
 * Description is a read-only alias that returns LongDescription.
 */
namespace ObreVio.Objects.Domain.SuggestionComplaint
{
    public class SuggestionSituationDTO : IHRDTO
    {
        public virtual int Code { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description
        {
            get { return LongDescription; }
        }
        public virtual string LongDescription { get; set; }
        public virtual int? Score { get; set; }
    }
}
