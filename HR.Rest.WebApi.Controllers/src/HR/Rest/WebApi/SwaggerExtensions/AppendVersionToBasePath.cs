/*
 * Document filter that moves the API version out of individual paths and into the Swagger base
 * path. The base path becomes "/api/" followed by the document's version. Each path key loses that
 * prefix, and every operation under each path loses its apiVersion parameter.
 */
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace HR.Rest.WebApi.SwaggerExtensions
{
    public class AppendVersionToBasePath : IDocumentFilter
    {
        public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
        {
            swaggerDoc.basePath = "/api/" + swaggerDoc.info.version;
            // For version "v1", the key "/api/v1/employees" becomes "/employees". ToDictionary
            // throws if two keys become identical after the prefix is removed.
            swaggerDoc.paths = swaggerDoc.paths
                .ToDictionary(entry => entry.Key.Replace(swaggerDoc.basePath, ""),
                                entry => RemoveVersionParamsFrom(entry.Value));
        }

        /// <summary>
        /// Each HTTP method slot is visited, and slots without an operation are skipped by the
        /// callee. The same PathItem is changed in place and returned.
        /// </summary>
        private PathItem RemoveVersionParamsFrom(PathItem pathItem)
        {
            RemoveVersionParamFrom(pathItem.get);
            RemoveVersionParamFrom(pathItem.put);
            RemoveVersionParamFrom(pathItem.post);
            RemoveVersionParamFrom(pathItem.delete);
            RemoveVersionParamFrom(pathItem.options);
            RemoveVersionParamFrom(pathItem.head);
            RemoveVersionParamFrom(pathItem.patch);
            return pathItem;
        }

        private void RemoveVersionParamFrom(Operation operation)
        {
            if (operation == null) return;
            if (operation.parameters == null) return;

            // SingleOrDefault throws if an operation carries more than one parameter named
            // apiVersion.
            var apiVersionParam = operation.parameters.SingleOrDefault(param => param.name == "apiVersion");
            if (apiVersionParam != null)
            {
                operation.parameters.Remove(apiVersionParam);
            }
        }
    }
}
