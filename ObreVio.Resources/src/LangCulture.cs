/*
 * Defines two .NET culture names, tr-TR and en-US, plus the language names Turkish and English.
 */
namespace ObreVio.Resources
{
	public class LangCulture
	{
		public const string TurkishCulture = "tr-TR";
		public const string EnglishCulture = "en-US";
		public const string TurkishLanguage = "Turkish";
		public const string EnglishLanguage = "English";
	}
}
