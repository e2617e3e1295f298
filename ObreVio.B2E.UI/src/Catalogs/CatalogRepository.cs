/*
 * Keeps page links in memory as search results. Callers add them through the catalog's PageLink
 * repository, and Search returns those whose display title contains the given text, ignoring case.
 */
using ObreVio.Objects.UI;
using System.Collections.Generic;
using System.Linq;

namespace ObreVio.B2E.UI.Catalogs
{
    public class CatalogRepository
    {
        public CatalogRepository()
        {
            PageLink = new PageLinkRepository();
        }

        public PageLinkRepository PageLink
        {
            get;
            private set;
        }
    }

    public class PageLinkRepository
    {
        public readonly List<SearchResultDTO> _linkRepository = new List<SearchResultDTO>();

        internal PageLinkRepository()
        {
        }

        public void Register(SearchResultDTO lookup)
        {
            _linkRepository.Add(lookup);
        }

        public List<SearchResultDTO> Search(string text)
        {
            // A null query becomes empty. IndexOf with an empty string returns 0, so every
            // registered link matches.
            text = (text ?? string.Empty);
            return _linkRepository
                .Where(x => x.TitleDisplay.IndexOf(text, System.StringComparison.CurrentCultureIgnoreCase) >= 0)
                .ToList();
        }
    }
}
