// The page of a recruitment request (the generated class holds only its language grid's helpers): the
// plainest working form, with the request's fields and its language grid, posted back to the action.
namespace AspNetCore
{
    using ObreVio.Objects.Domain.Common;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.Threading.Tasks;
    using Kendo.Mvc.UI;
    using ObreVio.Objects.Domain.Recruitment;

    public partial class Views_Organisation_RecruitmentRequest
    {
        public override async Task ExecuteAsync()
        {
            WriteLiteral("<form id=\"reqruitment-request-form\" method=\"post\" action=\"");
            Write(Url.Action(ViewContext.RouteData.Values["action"]?.ToString(), "Organisation"));
            WriteLiteral("\">\r\n");
            Write(Html.HiddenFor(m => m.Id));
            Write(Html.EditorForModel());
            WriteLiteral("<h3>");
            Write(Localizer.Get("Language"));
            WriteLiteral("</h3>\r\n");
            Write(Html.Kendo().Grid<PerRequestLanguageInfoDTO>()
                .Name("LanguageGrid")
                .Columns(__RenderGridItem_Language)
                .DataSource(__RenderGridItem_Language1));
            WriteLiteral("<button type=\"submit\" class=\"btn btn-primary\">");
            Write(Localizer.Get("Save"));
            WriteLiteral("</button>\r\n</form>\r\n");
            await Task.CompletedTask;
        }
    }
}
