namespace AspNetCore
{
    #pragma warning disable 1591
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
    using Microsoft.AspNetCore.Mvc;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9289c5c5c1728a2ae503075649168714ec4daffe7b5367646777f4e3c9b44d8e", @"/Views/PersonalInformation/DriversLicenses.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_PersonalInformation_DriversLicenses : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
  
    Layout = string.Empty;

#line default
#line hidden
            Output.Write("\r\n<script id=\"drivers-license-popover-template\" type=\"kendo-template\">\r\n      <a href=\'javascript:\' class=\"popover-link hr-popover-link\" data-toggle=\"popover\" data-placement=\"left\" title=\"");
#line 7 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                           Output.Write(Html.Raw(Localizer.Get("TheChangeWaitingForApproval")));

#line default
#line hidden
            Output.Write("\" data-html=\"true\" data-content=\"\r\n          <div class=\'form-row\'>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label class=\'fw-500\'>");
#line 9 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                    Output.Write(Html.Raw(Localizer.Get("Name")));

#line default
#line hidden
            Output.Write(" ");
#line 9 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                           Output.Write(Html.Raw(Localizer.Get("PreviousValue")));

#line default
#line hidden
            Output.Write(":</label>\r\n              </div>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label># if(LicenseType.Name) { # #: LicenseType.Name # # } #</label>\r\n              </div>\r\n          </div>\r\n          <div class=\'form-row\'>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label class=\'fw-500\'>");
#line 15 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                    Output.Write(Html.Raw(Localizer.Get("Description")));

#line default
#line hidden
            Output.Write(" ");
#line 15 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                Output.Write(Html.Raw(Localizer.Get("PreviousValue")));

#line default
#line hidden
            Output.Write(":</label>\r\n              </div>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label># if(LicenseType.DriversLicenseDescription) { # #: LicenseType.DriversLicenseDescription # # } #</label>\r\n              </div>\r\n          </div>\r\n          <div class=\'form-row\'>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label class=\'fw-500\'>");
#line 21 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                    Output.Write(Html.Raw(Localizer.Get("DocumentNumber")));

#line default
#line hidden
            Output.Write(" ");
#line 21 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                     Output.Write(Html.Raw(Localizer.Get("PreviousValue")));

#line default
#line hidden
            Output.Write(":</label>\r\n              </div>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label># if(DocumentNumber) { # #: DocumentNumber # # } #</label>\r\n              </div>\r\n          </div>\r\n          <div class=\'form-row\'>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label class=\'fw-500\'>");
#line 27 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                    Output.Write(Html.Raw(Localizer.Get("GivenCity")));

#line default
#line hidden
            Output.Write(" ");
#line 27 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                               Output.Write(Html.Raw(Localizer.Get("PreviousValue")));

#line default
#line hidden
            Output.Write(":</label>\r\n              </div>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label># if(City.Name) { # #: City.Name # # } #</label>\r\n              </div>\r\n          </div>\r\n            <div class=\'form-row\'>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label class=\'fw-500\'>");
#line 33 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                    Output.Write(Html.Raw(Localizer.Get("GivenTown")));

#line default
#line hidden
            Output.Write(" ");
#line 33 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                Output.Write(Html.Raw(Localizer.Get("PreviousValue")));

#line default
#line hidden
            Output.Write(":</label>\r\n              </div>\r\n              <div class=\'form-group col-lg-6\'>\r\n                  <label># if(Town.Name) { # #: Town.Name # # } #</label>\r\n              </div>\r\n          </div>\r\n      \">\r\n          <i class=\"logo-information-circle\"></i>\r\n      </a>\r\n</script>\r\n\r\n<script>\r\n    var popoverTemplate = kendo.template($(\'#drivers-license-popover-template\').html());\r\n\r\n    function onDriversLicenseGridDataBound() {\r\n        var options = {};\r\n        options.template = \'<div class=\"popover hr-popover\" role=\"tooltip\"><div class=\"arrow\"></div><h3 class=\"popover-header\"></h3><div class=\"popover-body\"></div></div>\';\r\n        options.trigger = \"focus\";\r\n        $(\'.hr-popover-link[data-toggle=\"popover\"]\').popover(options);\r\n    }\r\n\r\n    function showEditDriversLicenseWindow(tempId) {\r\n        HRPopup.Show(\"edit-drivers-license-window\", \'");
#line 72 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                          Write(Url.Action("EditDriversLicense", "PersonalInformation"));

#line default
#line hidden
            Output.Write("?id=\' + tempId, \'");
#line 72 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                                                     Output.Write(Html.Raw(Localizer.Get("Edit")));

#line default
#line hidden
            Output.Write("\', 400, 275);\r\n    }\r\n\r\n    function showAddDriversLicenseFromRealWindow(realId) {\r\n        HRPopup.Show(\"add-drivers-license-from-real-window\", \'");
#line 76 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                 Write(Url.Action("AddDriversLicenseFromReal", "PersonalInformation"));

#line default
#line hidden
            Output.Write("?id=\' + realId, \'");
#line 76 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                                                  Output.Write(Html.Raw(Localizer.Get("Edit")));

#line default
#line hidden
            Output.Write("\', 400, 275);\r\n    }\r\n\r\n    function showAddDriversLicenseWindow() {\r\n        HRPopup.Show(\"add-drivers-license-window\", \'");
#line 80 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                             Write(Url.Action("AddDriversLicense", "PersonalInformation"));

#line default
#line hidden
            Output.Write("\', \'");
#line 80 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                                                                                                                       Output.Write(Html.Raw(Localizer.Get("AddDriversLicense")));

#line default
#line hidden
            Output.Write("\', 400, 275);\r\n    }\r\n\r\n    function refreshDriversLicenseGrid(){\r\n         $(\"#DriversLicenseGrid\").data(\"kendoGrid\").dataSource.read();\r\n    }\r\n</script>\r\n\r\n<div class=\"form-group\">\r\n    <div class=\"document-title\">\r\n        <i class=\"section-i logo-car-1\"></i>\r\n        <label class=\"section-h1\">");
#line 92 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
                             Write((string)Localizer.Get("DriversLicense"));

#line default
#line hidden
            Output.Write("</label>\r\n    </div>\r\n    <div class=\"document-add-button\">\r\n        ");
#line 95 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
   Write(Html.Kendo().Button()
            .Name("AddDriversLicenseButton")
            .HtmlAttributes(new {type = "button", @class = "k-dark"})
            .Content(Localizer.Get("AddNew"))
            .Events(e =>
            {
                e.Click("showAddDriversLicenseWindow");
            })
            .Enable(Context.Session.GetViewDataHelper().ViewData.PersonalInformation.IsPersonelInfoEditable));

#line default
#line hidden
            Output.Write("\r\n    </div>\r\n</div>\r\n<div class=\"tabstrip-content-wrapper\">\r\n    ");
#line 104 "D:\Workspaces\RDACWEB\ObreVio.Views\Views\PersonalInformation\DriversLicenses.cshtml"
Write(Html.Kendo().Grid<ObreVio.Objects.Domain.B2E.B2EDriversLicenseRootDTO>()
            .Name("DriversLicenseGrid")
            .Columns(columns =>
            {
                columns.Bound(c => c.Temp.LicenseType.Name);
                columns.Bound(c => c.Temp.LicenseType.DriversLicenseDescription);
                columns.Bound(c => c.Temp.DocumentNumber);
                columns.Bound(c => c.Temp.City.Name).Title(Localizer.Get("GivenCity"));
                columns.Bound(c => c.Temp.Town.Name).Title(Localizer.Get("GivenTown"));
                columns.Bound(c => c.Temp.GivingDate).ClientTemplate("#= Temp.GivingDate ? kendo.toString(kendo.parseDate(Temp.GivingDate), \'dd.MM.yyyy\') : \'\' #");
                columns.Bound(c => c.Temp.Id).Title(" ")
                    .Width(50)
                    .HtmlAttributes(new {@class = "action-grid-cell"})
                    .Visible(Context.Session.GetViewDataHelper().ViewData.PersonalInformation.IsPersonelInfoEditable)
                    .ClientTemplate("<a  href=\'javascript:\' onclick=\'# if(FromReal == true) { # showAddDriversLicenseFromRealWindow(#:Real.Id#) # } else { # showEditDriversLicenseWindow(#:Temp.Id#) # } #\'> <i class=\"logo-pencil\"></i></a>");
                columns.Bound(c => c.Temp.Id).Title(" ")
                    .ClientTemplate("# if(!FromReal) { # #=popoverTemplate(Real)# # } #")
                    .Width(50);
            })
            .DataSource(dataSource =>
            {
                dataSource.Ajax().Read(read => read.Action("_GetDriversLicenses", "PersonalInformation")).PageSize(50);
            })
            .Events(events => events.DataBound("onDriversLicenseGridDataBound")));

#line default
#line hidden
            Output.Write("\r\n</div>\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
