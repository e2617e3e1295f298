/*
 * Suggestion tab indexes: MySuggestions is 0 and MySuggestionAssignments is 1.
 */
namespace ObreVio.Objects.Enums
{
    public enum SuggestionComplaintTabEnum
    {
        MySuggestions = 0,

        MySuggestionAssignments = 1
    }
}
