/*
 * Document filter that copies each operation's summary into its description when a summary exists
 * and no description has been set. It visits every HTTP method slot of every path, and the path
 * keys stay unchanged.
 */
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace HR.Rest.WebApi.SwaggerExtensions
{
    public class CustomizeSwaggerDocument : IDocumentFilter
    {
        public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
        {
            // The dictionary is rebuilt with the same keys. The path items themselves are changed
            // in place.
            swaggerDoc.paths = swaggerDoc.paths
                .ToDictionary(entry => entry.Key,
                                entry => UpdatePathItem(entry.Value));
        }

        private PathItem UpdatePathItem(PathItem pathItem)
        {
            SetDescriptionFromXmlSummary(pathItem.get);
            SetDescriptionFromXmlSummary(pathItem.put);
            SetDescriptionFromXmlSummary(pathItem.post);
            SetDescriptionFromXmlSummary(pathItem.delete);
            SetDescriptionFromXmlSummary(pathItem.options);
            SetDescriptionFromXmlSummary(pathItem.head);
            SetDescriptionFromXmlSummary(pathItem.patch);
            return pathItem;
        }

        private void SetDescriptionFromXmlSummary(Operation operation)
        {
            // A null operation means the path has no handler for that method.
            if (operation == null) return;
            if (operation.summary == null) return;
            // An existing description takes precedence, so the summary fills in only missing
            // descriptions.
            if (operation.description != null) return;

            operation.description = operation.summary;
        }
    }
}
