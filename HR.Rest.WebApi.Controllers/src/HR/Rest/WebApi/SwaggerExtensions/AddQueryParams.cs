/*
 * Operation filter that adjusts each operation's Swagger description. It prefixes the first tag
 * with the controller's sub-namespace below HR.Rest.WebApi.Controllers.v1. For GET operations it
 * also documents query parameters that the generator does not infer from action arguments: the
 * paging, sorting, filtering and counting options for responses whose type name contains "Page",
 * and the expand and fields options for every GET except the employee photo route.
 */
using Swashbuckle.Swagger;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.SwaggerExtensions
{
    public class AddQueryParams : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            var ns = apiDescription.ActionDescriptor.ControllerDescriptor.ControllerType.Namespace;
            // The version-root prefix is stripped and the remaining segments are joined with "|".
            // For example, "HR.Rest.WebApi.Controllers.v1.Personnel.Leave" becomes
            // ".Personnel.Leave", which splits into "", "Personnel" and "Leave" and gives "
            // :|Personnel|Leave".
            var tagss = " :" + string.Join("|", ns.Replace("HR.Rest.WebApi.Controllers.v1", "").Split('.'));
            // This requires at least one existing tag. With an existing tag "Employees", the
            // example becomes " :Personnel|Leave|Employees". A controller directly in the v1
            // namespace gives " :" plus "|Employees", and the ":|" that produces is not collapsed,
            // because the Replace runs before the tag is appended.
            operation.tags[0] = tagss.Replace(":|", ":") + "|" + operation.tags[0];

            if (apiDescription.HttpMethod == HttpMethod.Get)
            {
                // Actions without bound arguments can arrive with no parameter list, so one is
                // created before anything is added.
                if (operation.parameters == null) operation.parameters = new List<Parameter>();

                // The route is compared exactly, so only this literal path template skips the
                // expansion options below.
                var isPhoto = apiDescription.RelativePath.Equals("api/v1/employees/{employeeId}/photo");
                // Paged endpoints are recognised only by "Page" appearing in the response type's
                // name. ResponseType is null when the API explorer cannot determine a return type,
                // and such actions get no paging parameters.
                if (apiDescription.ResponseDescription.ResponseType != null && apiDescription.ResponseDescription.ResponseType.Name.Contains("Page"))
                {
                    // Limit and offset together select a window of the result set, for example
                    // limit 10 with offset 20 for the third page of ten.
                    operation.parameters.Add(new Parameter
                    {
                        name = "limit",
                        @in = "query",
                        type = "integer",
                        format = "int32",
                        description = "Record count limit, Limit the result set to the specified number of resources. (eg: 10)"

                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "offset",
                        @in = "query",
                        type = "integer",
                        format = "int32",
                        description = "Start offset, Skip the specified number of resources in the result set."

                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "first",
                        @in = "query",
                        type = "boolean",
                        description = "First resource in the result set"

                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "last",
                        @in = "query",
                        type = "boolean",
                        description = "Last resource in the result set"

                    });
                    // Sorting is split into two parameters, one listing ascending columns and one
                    // listing descending columns.
                    operation.parameters.Add(new Parameter
                    {
                        name = "sort",
                        @in = "query",
                        type = "string",
                        description = "Comma (,) separated column names for query order (ascending order)"
                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "desc",
                        @in = "query",
                        type = "string",
                        description = "Comma (,) separated column names for query order (descending order)"
                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "q",
                        @in = "query",
                        type = "string",
                        description = "query params"
                    });
                    // Count returns only the total, while withcount adds the total alongside the
                    // items.
                    operation.parameters.Add(new Parameter
                    {
                        name = "count",
                        @in = "query",
                        type = "boolean",
                        description = "Total count without items"
                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "withcount",
                        @in = "query",
                        type = "boolean",
                        description = "Total count will be included in the result"
                    });
                }

                // Expansion and field selection are documented for every GET, paged or not, apart
                // from the photo route.
                if (!isPhoto)
                {
                    operation.parameters.Add(new Parameter
                    {
                        name = "expandLevelFull",
                        @in = "query",
                        type = "boolean",
                        description = "Expand all nested objects"
                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "expandLevel",
                        @in = "query",
                        type = "integer",
                        format = "int32",
                        description = "Level up to which nested objects will be expanded, defaults to zero meaning only header no nested."

                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "expand",
                        @in = "query",
                        type = "string",
                        description = "Comma separated nested objects names to expand"
                    });
                    operation.parameters.Add(new Parameter
                    {
                        name = "fields",
                        @in = "query",
                        type = "string",
                        description = "Comma separated column names to return"
                    });
                }
            }
        }
    }
}
