#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using ObreVio.Objects.Domain.Absentee;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"021df8d1fc5c6f78ffc2dade408a9d4bf53faa267493f91076486950482a1083", @"/Views/Leave/MyTeamMember.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_MyTeamMember : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.MyTeamMemberAbsenteeDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            Layout = string.Empty;

            BeginContext(99, 444, true);
            WriteLiteral(@"<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">

    <div class=""modal-content"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">

");
            EndContext();
#line 141 "/Views/Leave/MyTeamMember.cshtml"
             using (Html.BeginForm("MyTeamMemberForm"))
            {
                

#line default
#line hidden
                BeginContext(632, 23, false);
#line 143 "/Views/Leave/MyTeamMember.cshtml"
                Write(Html.AntiForgeryToken());

#line default
#line hidden
                EndContext();
                BeginContext(661, 104, true);
                WriteLiteral("                <div class=\"row\">\r\n                    <div class=\"col-lg-12\">\r\n                        ");
                EndContext();
                BeginContext(766, 46, false);
#line 146 "/Views/Leave/MyTeamMember.cshtml"
                   Write(Html.Partial("Summary", Model.AbsenteeSummary));

#line default
#line hidden
                EndContext();
                BeginContext(812, 54, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n");
                EndContext();
                BeginContext(868, 63, true);
                WriteLiteral("                <div class=\"my-leaves\">\r\n\r\n                    ");
                EndContext();
                BeginContext(932, 53, false);
#line 152 "/Views/Leave/MyTeamMember.cshtml"
               Write(Html.HiddenFor(model => model.LeaveDetail.EmployeeId));

#line default
#line hidden
                EndContext();
                BeginContext(985, 83, true);
                WriteLiteral("\r\n\r\n            <div class=\"tabstrip-content-wrapper leave-list\">\r\n                ");
                EndContext();
                BeginContext(1070, 4389, false);
#line 156 "/Views/Leave/MyTeamMember.cshtml"
           Write(Html.Kendo().Grid<LeaveDetailDTO>()
                    .Name("MyTeamMemberGrid")
                    .Columns(columns =>
                    {
                        columns.Bound(c => c.RequestDate).Title(Localizer.Get("AbsenceRequestDate")).Format("{0:dd.MM.yyyy}");
                        columns.Bound(c => c.StateDesc).Title(Localizer.Get("Status")).Filterable(false).Sortable(false);
                        columns.Bound(c => c.AbsenceTypeName).Title(Localizer.Get("AbsenceType"));
                        columns.Bound(c => c.AbsenteeBeginDate).Title(Localizer.Get("AbsenceBeginDate")).ClientTemplate(@"# if(RealisationBeginDate!=null) { # #= kendo.toString(RealisationBeginDate,'dd.MM.yyyy') # # } else { # #= kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy') #  # }#").Format("{0:dd.MM.yyyy}");
                        columns.Bound(c => c.BackToWorkDate).Title(Localizer.Get("BackToWorkDate")).ClientTemplate(@"# if(RealisationBackToWorkDate!=null) { # #= kendo.toString(RealisationBackToWorkDate,'dd.MM.yyyy') # # } else { # #= kendo.toString(BackToWorkDate,'dd.MM.yyyy') #  # }#").Format("{0:dd.MM.yyyy}");
                        columns.Bound(c => c.DurationInfo).Title(Localizer.Get("AbsenceDuration")).Filterable(false).Groupable(false).Sortable(false);
                    })
                    .Groupable()
                    .Sortable()
                    .Filterable(i => i.Operators(b =>
                    {
                        b.ForString(o => o
                            .Clear()
                            .IsEqualTo(Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                            .StartsWith(Localizer.Get("StartsWith"))
                            .EndsWith(Localizer.Get("EndsWith"))
                            .Contains(Localizer.Get("Contains")));
                        b.ForDate(o => o
                            .Clear()
                            .IsEqualTo(Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                            .IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo"))
                            .IsGreaterThan(Localizer.Get("IsAfterThan"))
                            .IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo"))
                            .IsLessThan(Localizer.Get("IsBeforeThan")));
                        b.ForNumber(o => o
                            .Clear()
                            .IsEqualTo(Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                            .IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo"))
                            .IsGreaterThan(Localizer.Get("IsGreaterThan"))
                            .IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo"))
                            .IsLessThan(Localizer.Get("IsLessThan")));
                        b.ForEnums(o => o
                            .Clear()
                            .IsEqualTo(Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo(Localizer.Get("IsNotEqualTo")));
                    }))
                    .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(String.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
                    .DataSource(dataSource => dataSource.Ajax().Read(read =>
                         read.Action("_GetMyTeamMember", "Leave", new { employeeId = Model.LeaveDetail.EmployeeId}).Data("mapFilter('MyTeamMemberGrid')")
                    ).PageSize(10)));

#line default
#line hidden
                EndContext();
                BeginContext(5460, 48, true);
                WriteLiteral("\r\n            </div>\r\n\r\n                </div>\r\n");
                EndContext();
#line 206 "/Views/Leave/MyTeamMember.cshtml"
            }

#line default
#line hidden
            BeginContext(5525, 143, true);
            WriteLiteral("        </div>\r\n\r\n        <div class=\"modal-footer myleave-document\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(5669, 29, false);
#line 209 "/Views/Leave/MyTeamMember.cshtml"
                                                                    Write(Localizer.Get("Close"));

#line default
#line hidden
            EndContext();
            BeginContext(5698, 47, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.MyTeamMemberAbsenteeDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
