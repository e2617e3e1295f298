#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"72f9c9c403c771c627ec05db1f29f63e0297d3b2a59b0fef3fc80b554137031b", @"/Views/Home/HiredEmployees.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_HiredEmployees : Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<ObreVio.Objects.Domain.B2E.WhoStartDashboardDTO>>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(62, 376, true);
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function ($) {
        GetHiredEmployee(1); // default 1 = bugün olarak çağırılıyor
        $(""#dropdownlist-who-start"").kendoDropDownList({
            popup: {
                position: ""top right"",
                origin: ""top left""
            },
            dataSource: [
                { id: 1, name: """);
            EndContext();
            BeginContext(439, 39, false);
#line 13 "/Views/Home/HiredEmployees.cshtml"
                            Write(Html.Raw(Localizer.Get("Today")));

#line default
#line hidden
            EndContext();
            BeginContext(478, 37, true);
            WriteLiteral("\"},\r\n                { id: 2, name: \"");
            EndContext();
            BeginContext(516, 42, false);
#line 14 "/Views/Home/HiredEmployees.cshtml"
                            Write(Html.Raw(Localizer.Get("ThisWeek")));

#line default
#line hidden
            EndContext();
            BeginContext(558, 38, true);
            WriteLiteral("\"},\r\n                { id: 0, name:  \"");
            EndContext();
            BeginContext(597, 43, false);
#line 15 "/Views/Home/HiredEmployees.cshtml"
                            Write(Html.Raw(Localizer.Get("ThisMonth")));

#line default
#line hidden
            EndContext();
            BeginContext(640, 615, true);
            WriteLiteral(@"""}
            ],
            animation: {
                close: {
                    duration: 300
                },
                open: {
                    duration: 300
                }
            },
            select: function (e) {
                var item = e.dataItem;
                GetHiredEmployee(item.id);
            },
            dataTextField: ""name"",
            dataValueField: ""id"",
            template: kendo.template($(""#widget-filter-template"").html())
        });


    });

    function GetHiredEmployee(durationType) {
        $.ajax({
            url: """);
            EndContext();
            BeginContext(1256, 39, false);
#line 38 "/Views/Home/HiredEmployees.cshtml"
             Write(Url.Action("GetHiredEmployees", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(1295, 525, true);
            WriteLiteral(@""",
            data: { durationType: durationType }
        }).done(function (employeeList) {
            DeleteHiredNoDataContent();
            DeleteHiredOldSlides();
            if (employeeList == null || employeeList.length == 0) {
                var item = $(""#hired-widget"");
                item.addClass('no-data');
                item.append(""<div id=\""hired-employee-nodata\""><object data=\""../images/vector/multiple-actions-flag.svg\"" type=\""image/svg+xml\""></object>""+
                    ""<span>""+ '");
            EndContext();
            BeginContext(1821, 63, false);
#line 44 "/Views/Home/HiredEmployees.cshtml"
                             Write(Html.Raw(Localizer.Get("NoNewJoinerForTheRelevantDate")));

#line default
#line hidden
            EndContext();
            BeginContext(1884, 2147, true);
            WriteLiteral(@"'+""</span></div>"");
            } else {

                document.getElementById(""hired-widget"").innerHTML += ""<div class=\""slider-pro employee-slider\"" id=\""hired-slider\"">""+
                    ""<div class=\""sp-slides\"" id=\""hired-slides\"" >""+
                    ""</div>""+
                    ""</div>"";

                for (var i = 0; i < employeeList.length ; i++){
                    document.getElementById(""hired-slides"").innerHTML +=
                    ""<div class=\""sp-slide\"">""+
                        ""<img src=\""data:image/jpeg;base64,""+EncodeHiredText(employeeList[i].Image)+""\""/>""+
                    ""<div class=\""employee-name\"" onclick='showEmployeeSummaryWindow("" + EncodeHiredText(JSON.stringify(employeeList[i].EmployeeId))+"")'>""+EncodeHiredText(employeeList[i].NameSurname) +""</div>""+
                        ""<div class=\""employee-position\"">"" + EncodeHiredText(employeeList[i].PositionName) + ""</div>"" +
                        ""<div class=\""employee-begindate\"">"" + EncodeHiredText(employeeList[i].BeginDateDisplay) + ""</div>"" +
                        ""</div>"";
                }
                $('#hired-slider').sliderPro({
                    arrows: false,
                    buttons: employeeList.length  < 5,
                    waitForLayers: true,
                    fade: true,
                    autoplay: true,
                    autoScaleLayers: false,
                    autoHeight: true,
                    touchSwipe: false,
                    keyboard: false
                });
            }
        });
    }

    function DeleteHiredNoDataContent()
    {
        if ($(""#hired-employee-nodata"").length) { // no data template i varsa siliniyor
            $(""#hired-widget"").removeClass(""no-data"");
            $(""#hired-employee-nodata"").remove();
        }
    }
    function DeleteHiredOldSlides()
    {
        if ($(""#hired-slider"").length) { // eski slide varsa siliniyor
            $(""#hired-slider"").remove();
        }
    }
    function EncodeHiredText(value)
    {
        return String(value == null ? '' : value)
            .replace(/&/g, '&amp;')
            .replace(/</g, '&lt;')
            .replace(/>/g, '&gt;')
            .replace(/""/g, '&quot;')
            .replace(/'/g, '&#39;');
    }
</script>
<script id=""widget-filter-template"" type=""text/x-kendo-template"">
    <div class=""text"">#: name # </div>
</script>
<div class=""widget-box"">
    <div class=""title-bar"">
        <div class=""title"">");
            EndContext();
            BeginContext(4032, 34, false);
#line 96 "/Views/Home/HiredEmployees.cshtml"
                      Write(Localizer.Get("NewJoiners"));

#line default
#line hidden
            EndContext();
            BeginContext(4066, 463, true);
            WriteLiteral(@"</div>
        <div class=""actions"" onclick=""$('#dropdownlist-who-start').data('kendoDropDownList').toggle()"">
            <i class=""logo-cog-1 cursor-p""></i>
            <div class=""employee-slider-widget-filter-dropdown"">
                <input id=""dropdownlist-who-start"" style=""height: 16px;width:116px"" />
            </div>
        </div>
    </div>
    <div class=""widget-content employee-slider-widget"" id=""hired-widget"">

    </div>
</div>

");
            EndContext();
        }
        #pragma warning restore 1998
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<List<ObreVio.Objects.Domain.B2E.WhoStartDashboardDTO>> Html { get; private set; }
    }
}
#pragma warning restore 1591
