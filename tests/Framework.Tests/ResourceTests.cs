/*
 * Checks key and enum translation through NLanguageResourceManager, using a ResourceManager that
 * knows two texts for Turkish only. Enum values are looked up as Type_Member, and a missing text
 * falls back to the key or the member name.
 */
using System.Globalization;
using System.Resources;
using Dorlevel.Framework.Resource;
using Xunit;

namespace Framework.Tests
{
    public class ResourceTests
    {
        private enum LeaveState { Approved }

        private class TurkishTexts : ResourceManager
        {
            public override string GetString(string name, CultureInfo culture)
            {
                // Returning null for any other language forces the fallback path.
                if (culture.TwoLetterISOLanguageName != "tr") return null;
                return name == "LangApi.Hello" ? "Merhaba" : name == "LeaveState_Approved" ? "Onaylandı" : null;
            }
        }

        [Fact]
        public void Translate_LooksKeysAndEnumsUpInTheCurrentLanguage_AndFallsBackToTheKey()
        {
            NLanguageResourceManager.Register(new TurkishTexts());
            NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage("tr-TR");

            Assert.Equal("Merhaba", NLanguageResource.Translate("LangApi.Hello"));
            Assert.Equal("Onaylandı", LeaveState.Approved.Translate());
            Assert.Equal("LangApi.Missing", "LangApi.Missing".Translate());

            // Under en-US nothing is found, so the key and the enum member name come back
            // unchanged.
            NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage("en-US");
            Assert.Equal("LangApi.Hello", NLanguageResource.Translate("LangApi.Hello"));
            Assert.Equal("Approved", LeaveState.Approved.Translate());
        }
    }
}
