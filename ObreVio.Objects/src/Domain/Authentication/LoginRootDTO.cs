/*
 * Holds the login form data, the chosen culture, the return URL and a language reload flag.
 */
using ObreVio.Objects.UI;
using System;

namespace ObreVio.Objects.Domain.Authentication
{
    [Serializable]
    public class LoginRootDTO : IHRDTO
    {
        public B2ELoginDTO B2ELogin { get; set; }
        public bool InitialLanguageReload { get; set; }
        public string SelectedCulture { get; set; }
        public string ReturnUrl { get; set; }
    }
}
