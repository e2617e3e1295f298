// The page around the layout's menu items (the generated class holds only the menu item bodies): the
// plainest working layout, with the scripts and styles the pages load, the menu, the notices and the body.
namespace AspNetCore
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.UI.ViewData;
    using ObreVio.Resources;

    public partial class Views_Shared__Layout
    {
        [RazorInject]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [RazorInject]
        public IUrlHelper Url { get; private set; }
        [RazorInject]
        public IHtmlHelper<dynamic> Html { get; private set; }

        public override async Task ExecuteAsync()
        {
            WriteLiteral("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\" />\r\n<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />\r\n<title>");
            Write(ViewData["PageTitle"]);
            WriteLiteral("</title>\r\n");
            WriteLiteral(ObreVio.B2E.UI.LayoutAssets.Head);
            WriteLiteral("</head>\r\n<body>\r\n<nav class=\"main-menu\">\r\n");
            // The menu's entries under the ids the product tour's steps name; home and personal information
            // always, each section when the session's view data puts it in the menu, the shared documents and
            // photos when their settings show them.
            var viewData = Context.Session.GetViewDataHelper().ViewData;
            await MenuItem("homeL", "Default", "Home", Inner_3_497);
            if (viewData?.Leave.MenuItem?.Visible == true) await MenuItem("leaveL", "List", "Leave", Inner_21_497);
            if (viewData?.Finance.MenuItem?.Visible == true) await MenuItem("financeL", "List", "Finance", Inner_31_497);
            if (viewData?.Performance.MenuItem?.Visible == true) await MenuItem("performanceL", "List", "Performance", Inner_39_497);
            if (viewData?.Education.MenuItem?.Visible == true) await MenuItem("educationL", "List", "Education", Inner_47_497);
            await MenuItem("personalInfoL", "EditPersonalInfo", "PersonalInformation", Inner_51_497);
            await SectionItem(viewData?.Scheduler.MenuItem, "schedulerInfoL", "Scheduler", "teltevex-calendar", LangView.Scheduler);
            await SectionItem(viewData?.Organisation.MenuItem, "organisationL", "Organisation", "logo-human-resources-hierarchy", LangView.Organisation);
            await SectionItem(SettingsHelper.Instance.ShowDocumentsOnB2E, "sharedDocsL", "CompanyDocument", "logo-common-file-double", LangView.SharedDocuments);
            await SectionItem(viewData?.SuggestionComplaint.MenuItem, "suggestionComplaintL", "SuggestionComplaint", "teltevex-quill-circle", LangView.SuggestionComplaint);
            await SectionItem(viewData?.Debit.MenuItem, "debitL", "Debit", "teltevex-tool-box", LangView.Debit);
            await SectionItem(SettingsHelper.Instance.ShowPhotosOnB2E, "photoL", "Photo", "logo-picture-landscape", LangView.Photos);
            // The search box: the typed text goes to SearchLookUp, which answers the employees and the menu's
            // pages; a page opens its list, an employee (no redirect target) the summary pop-up.
            if (SettingsHelper.Instance.ShowFindEmployeeOnB2e)
            {
                WriteLiteral("<input id=\"searchboxL\" placeholder=\"");
                Write(Localizer.Get(LangView.EnterThePersonOrActionYouWantToSearch));
                WriteLiteral("\" />\r\n<script>$('#searchboxL').kendoAutoComplete({ dataTextField: 'TitleDisplay', minLength: 2,\r\n" +
                    "dataSource: { serverFiltering: true, transport: { read: { url: '" + Url.Action("SearchLookUp", "Search") + "', data: function () { return { text: $('#searchboxL').val() }; } } } },\r\n" +
                    "select: function (e) { var hit = e.dataItem; if (hit.RedirectController) { window.location = '/' + hit.RedirectController + '/' + hit.RedirectAction; } else { showEmployeeSummaryWindow(hit.Id); } } });</script>\r\n");
            }
            // The notifications page.
            WriteLiteral("<a class=\"menu-item\" href=\"");
            Write(Url.Action("Activities", "Notification"));
            WriteLiteral("\"><span>");
            Write(Localizer.Get(LangView.Activities));
            WriteLiteral("</span></a>\r\n");
            // Logging out is a post that answers whether the API let the session go; then the login page.
            WriteLiteral("<a class=\"menu-item\" href=\"javascript:\" data-url=\"");
            Write(Url.Action("Logout", "Authentication"));
            WriteLiteral("\" onclick=\"$.post(this.getAttribute('data-url')).done(function (r) { if (r.IsSuccessful) { window.location = '");
            Write(Url.Action("Login", "Authentication"));
            WriteLiteral("'; } else { notification.show(r.Message || '', 'error'); } })\"><span>");
            Write(Localizer.Get("Logout"));
            WriteLiteral("</span></a>\r\n</nav>\r\n<div id=\"main-container\" class=\"main-container\">\r\n<h1 class=\"page-title\"><i class=\"");
            Write(ViewData["IconClass"]);
            WriteLiteral("\"></i> ");
            Write(ViewData["PageTitle"]);
            WriteLiteral("</h1>\r\n");
            // The add buttons that a page's controller switches on, when the session's view data shows them.
            if (ViewData["IsAddLeaveButtonEnable"] is true && viewData?.Leave.LayoutButtonVisible == true)
                AddButton("Leave", Url.Action("Add", "Leave"), Localizer.Get("AddNewLeave"), 750);
            if (ViewData["IsAddSuggestionButtonEnable"] is true && viewData?.SuggestionComplaint.LayoutButtonVisible == true)
                AddButton("add", Url.Action("Add", "SuggestionComplaint"), Localizer.Get("AddNewSuggestionFeedback"), 670);
            Write(ObreVio.B2E.UI.LayoutAssets.Notifications(ViewContext));
            Write(RenderBody());
            WriteLiteral("\r\n</div>\r\n");
            Write(RenderSection("scripts", false));
            WriteLiteral("</body>\r\n</html>\r\n");
        }

        /// <summary>A button that opens the add form at url in a pop-up titled with its text.</summary>
        void AddButton(string popupName, string url, object text, int width)
        {
            WriteLiteral("<button type=\"button\" class=\"k-button k-dark layout-add-button\" onclick=\"HRPopup.Show('" + popupName + "', '" + url + "', this.textContent, " + width + ", '4%')\">");
            Write(text);
            WriteLiteral("</button>\r\n");
        }

        async Task MenuItem(string id, string action, string controller, System.Func<Task> inner)
        {
            WriteLiteral("<a id=\"" + id + "\" class=\"menu-item\" href=\"");
            Write(Url.Action(action, controller));
            WriteLiteral("\">");
            await inner();
            WriteLiteral("</a>\r\n");
        }

        /// <summary>A section's entry to its List, as the entries above: its icon and its text.</summary>
        Task SectionItem(MenuItemModel menuItem, string id, string controller, string icon, string key) =>
            SectionItem(menuItem?.Visible == true, id, controller, icon, key);

        Task SectionItem(bool visible, string id, string controller, string icon, string key) =>
            !visible ? Task.CompletedTask : MenuItem(id, "List", controller, () =>
            {
                WriteLiteral("\r\n<i class=\"" + icon + "\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\" title-holder=\"");
                Write(Localizer.Get(key));
                WriteLiteral("\"></i> <span>");
                Write(Localizer.Get(key));
                WriteLiteral("</span>\r\n");
                return Task.CompletedTask;
            });
    }
}
