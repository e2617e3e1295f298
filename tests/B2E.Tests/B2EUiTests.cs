using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI started against the fake API, which answers what the login page and a login ask before
    /// the pages: the product configuration, the language, the settings, the view data (leave's, unless a
    /// test signs in with its own) and the unread notifications.
    /// </summary>
    public abstract class B2EUiTests : IDisposable
    {
        protected readonly FakeHrApi api = new FakeHrApi();
        protected readonly B2EUi ui;

        protected B2EUiTests()
        {
            api.On("GET /api/v1/configuration/web_api_product_conf", "{}");
            api.On("POST /api/v1/culture/change_language/tr-TR", "true");
            api.On("GET /api/v1/setting_service/b2e_initial_language", "{\"Key\":\"B2EInitialLanguage\",\"Value\":\"tr\"}");
            api.On("GET /api/v1/setting_service/all", "[]");
            api.On("GET /api/v1/configuration/b2e_view_data", "{\"Leave\":{\"B2EAbsenceInfo\":{}}}");
            api.On("GET /api/v1/b2enotification/unread_count_by_tab", "0");
            ui = new B2EUi(api.Url);
        }

        public virtual void Dispose()
        {
            ui.Dispose();
            api.Dispose();
        }

        protected Task<HttpResponseMessage> PostLogin() => ui.PostForm("/Authentication/Login", new Dictionary<string, string>
        {
            { "B2ELogin.UserName", "ayse" },
            { "B2ELogin.Password", "secret" }
        });

        /// <summary>The API accepts the login (its token answer as the OAuth password grant gives it), with the view data given.</summary>
        protected async Task SignIn(string viewData = null)
        {
            if (viewData != null) api.On("GET /api/v1/configuration/b2e_view_data", viewData);
            api.On("POST /token", body => (200, "{\"access_token\":\"T0K3N\",\"token_type\":\"bearer\",\"expires_in\":1199," +
                "\"username\":\"ayse\",\"name_surname\":\"Ayse Yilmaz\",\"employee_id\":\"42\",\"company\":\"1\"," +
                "\"is_hradmin\":\"False\",\"is_supervisor\":\"True\",\"expire_time\":\"00:20:00\"}"));
            var answer = JObject.Parse(await (await PostLogin()).Content.ReadAsStringAsync());
            Assert.True((bool)answer["IsSuccessful"], answer.ToString());
        }
    }
}
