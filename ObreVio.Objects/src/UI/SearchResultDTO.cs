/*
 * Holds one search hit with title, description, type, photo, redirect controller and action, and a
 * popup flag.
 */
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.UI
{
	[Serializable]
	public class SearchResultDTO : IHRDTO
	{
		public int Id { get; set; }
		public string Title { get; set; }
		public string TitleDisplay
		{
			// Titles of every type except Person are passed to LLanguageResource.Translate; Person
			// titles are returned exactly as stored.
			get { return SearchType != SearchTypeEnum.Person ? LLanguageResource.Translate(this.Title) : this.Title; }
		}
		public string Description { get; set; }
		public SearchTypeEnum SearchType { get; set; }
		public string ProfilePhoto { get; set; }
		public string RedirectController { get; set; }
		public string RedirectAction { get; set; }
		
		public bool IsPopup { get; set; }
	}
}
