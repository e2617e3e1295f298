/*
 * Holds one free-text field for published theses and articles, with no length attribute.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyAdditionalDTO : IHRDTO
    {
        [LDisplay("PublishedThesisAndArticles")]
        public string ThesisAndArticles { get; set; }
    }
}
