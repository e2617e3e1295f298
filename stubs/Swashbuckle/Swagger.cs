// Stand-in for Swashbuckle.Core 5 (Swashbuckle.Swagger, Swashbuckle.Application): the swagger 2.0
// model the project's filters use, a generator that builds the document from Web API's
// ApiExplorer, and EnableSwagger serving it at swagger/docs/{apiVersion}. Not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Swashbuckle.Application;
using Swashbuckle.Swagger;

namespace Swashbuckle.Swagger
{
    public class Info
    {
        public string version;
        public string title;
    }

    public class SwaggerDocument
    {
        public string swagger = "2.0";
        public Info info;
        public string host;
        public string basePath;
        public IDictionary<string, PathItem> paths;
        public IDictionary<string, Schema> definitions;
    }

    public class PathItem
    {
        public Operation get;
        public Operation put;
        public Operation post;
        public Operation delete;
        public Operation options;
        public Operation head;
        public Operation patch;
    }

    public class Operation
    {
        public IList<string> tags;
        public string summary;
        public string description;
        public string operationId;
        public IList<Parameter> parameters;
        public IDictionary<string, Response> responses;
    }

    public class Parameter
    {
        public string name;
        public string @in;
        public string description;
        public bool? required;
        public Schema schema;
        public string type;
        public string format;
    }

    public class Response
    {
        public string description;
        public Schema schema;
    }

    public class Schema
    {
        [JsonProperty("$ref")] public string @ref;
        public string type;
        public string format;
        public int? maxLength;
        public int? minLength;
        public string pattern;
        public IList<string> required;
        public Schema items;
        public IDictionary<string, Schema> properties;
    }

    public interface ISchemaFilter
    {
        void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type);
    }

    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }

    public interface IDocumentFilter
    {
        void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer);
    }

    /// <summary>Schemas of the types the operations use; complex types become definitions.</summary>
    public class SchemaRegistry
    {
        private readonly IEnumerable<ISchemaFilter> _filters;

        public SchemaRegistry(IEnumerable<ISchemaFilter> filters) { _filters = filters; }

        public IDictionary<string, Schema> Definitions { get; } = new SortedDictionary<string, Schema>();

        /// <summary>
        /// Enums come out here as bare int32 integers and dictionaries as plain objects, whereas
        /// Swashbuckle lists an enum's values and gives a dictionary an additionalProperties
        /// schema.
        /// </summary>
        public Schema GetOrRegister(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid) || type == typeof(TimeSpan)) return new Schema { type = "string" };
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return new Schema { type = "string", format = "date-time" };
            if (type == typeof(bool)) return new Schema { type = "boolean" };
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte)) return new Schema { type = "integer", format = "int32" };
            if (type == typeof(long)) return new Schema { type = "integer", format = "int64" };
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) return new Schema { type = "number", format = type == typeof(float) ? "float" : "double" };
            if (type.IsEnum) return new Schema { type = "integer", format = "int32" };
            if (type == typeof(byte[])) return new Schema { type = "string", format = "byte" };
            if (type == typeof(object) || typeof(System.Collections.IDictionary).IsAssignableFrom(type)) return new Schema { type = "object" };
            var element = type.IsArray ? type.GetElementType()
                : type.GetInterfaces().Concat(new[] { type }).Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            // A type that enumerates itself (a JSON token, a tree node) has no finite schema.
            if (element != null) return type.IsAssignableFrom(element) ? new Schema { type = "object" } : new Schema { type = "array", items = GetOrRegister(element) };

            var id = SchemaId(type);
            if (!Definitions.ContainsKey(id))
            {
                var schema = new Schema { type = "object", properties = new Dictionary<string, Schema>() };
                Definitions[id] = schema;
                // Property names here always get a lowercased first letter, ignoring the
                // formatter's serializer settings and JsonProperty names, which Swashbuckle's
                // schemas follow.
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
                    schema.properties[char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1)] = GetOrRegister(property.PropertyType);
                foreach (var filter in _filters) filter.Apply(schema, this, type);
            }
            return new Schema { @ref = "#/definitions/" + id };
        }

        private static string SchemaId(Type type) =>
            type.IsGenericType ? type.Name.Split('`')[0] + "[" + string.Join(",", type.GetGenericArguments().Select(SchemaId)) + "]" : type.Name;
    }

    public class SwaggerGenerator
    {
        private readonly IApiExplorer _apiExplorer;
        private readonly SwaggerDocsConfig _config;

        public SwaggerGenerator(IApiExplorer apiExplorer, SwaggerDocsConfig config)
        {
            _apiExplorer = apiExplorer;
            _config = config;
        }

        public SwaggerDocument GetSwagger(string rootUrl, string apiVersion)
        {
            var registry = new SchemaRegistry(_config.SchemaFilters);
            var paths = new SortedDictionary<string, PathItem>();
            foreach (var description in _apiExplorer.ApiDescriptions)
            {
                var path = "/" + description.RelativePath.Split('?')[0];
                if (!paths.TryGetValue(path, out var item)) paths[path] = item = new PathItem();
                var operation = CreateOperation(description, registry);
                switch (description.HttpMethod.Method.ToLowerInvariant())
                {
                    case "get": item.get = operation; break;
                    case "put": item.put = operation; break;
                    case "post": item.post = operation; break;
                    case "delete": item.delete = operation; break;
                    case "options": item.options = operation; break;
                    case "head": item.head = operation; break;
                    case "patch": item.patch = operation; break;
                }
            }
            var uri = new Uri(rootUrl);
            // No schemes list is set here, while Swashbuckle fills one from the root URL's scheme.
            var document = new SwaggerDocument
            {
                info = new Info { version = apiVersion, title = _config.Title },
                host = uri.Authority,
                basePath = uri.AbsolutePath.TrimEnd('/') is var b && b.Length > 0 ? b : "/",
                paths = paths,
                definitions = registry.Definitions
            };
            foreach (var filter in _config.DocumentFilters) filter.Apply(document, registry, _apiExplorer);
            return document;
        }

        private Operation CreateOperation(ApiDescription description, SchemaRegistry registry)
        {
            var operation = new Operation
            {
                tags = new List<string> { description.ActionDescriptor.ControllerDescriptor.ControllerName },
                operationId = description.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + description.ActionDescriptor.ActionName,
                summary = description.Documentation,
                parameters = description.ParameterDescriptions.Count == 0 ? null : description.ParameterDescriptions.Select(p => CreateParameter(description, p, registry)).ToList(),
                responses = new Dictionary<string, Response>()
            };
            var responseType = description.ResponseDescription.ResponseType ?? description.ResponseDescription.DeclaredType;
            // Every operation gets a 200 response here, even an action with no return type, for
            // which Swashbuckle gives a 204 response instead.
            operation.responses["200"] = new Response
            {
                description = "OK",
                schema = responseType == null || typeof(IHttpActionResult).IsAssignableFrom(responseType) || typeof(HttpResponseMessage).IsAssignableFrom(responseType) ? null : registry.GetOrRegister(responseType)
            };
            foreach (var filter in _config.OperationFilters) filter.Apply(operation, registry, description);
            return operation;
        }

        private static Parameter CreateParameter(ApiDescription description, ApiParameterDescription p, SchemaRegistry registry)
        {
            var type = p.ParameterDescriptor?.ParameterType ?? typeof(string);
            var inPath = description.RelativePath.Split('?')[0].Contains("{" + p.Name + "}");
            // A non-optional query parameter stays not required here, whereas Swashbuckle marks
            // every non-optional parameter as required.
            var parameter = new Parameter
            {
                name = p.Name,
                @in = p.Source == ApiParameterSource.FromBody ? "body" : inPath ? "path" : "query",
                description = p.Documentation,
                required = inPath || (p.ParameterDescriptor != null && !p.ParameterDescriptor.IsOptional && p.Source == ApiParameterSource.FromBody)
            };
            var schema = registry.GetOrRegister(type);
            if (parameter.@in == "body") parameter.schema = schema;
            else { parameter.type = schema.type ?? "string"; parameter.format = schema.format; }
            return parameter;
        }
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    /// <summary>
    /// Nothing in this stub reads this attribute, whereas Swashbuckle adds the listed responses to
    /// each operation by default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true)]
    public class SwaggerResponseAttribute : Attribute
    {
        public SwaggerResponseAttribute(HttpStatusCode statusCode, string description = null, Type type = null)
        {
            StatusCode = (int)statusCode;
            Description = description;
            Type = type;
        }
        public int StatusCode { get; }
        public string Description { get; set; }
        public Type Type { get; set; }
    }
}

namespace Swashbuckle.Application
{
    public class SwaggerDocsConfig
    {
        internal string Version = "v1";
        internal string Title = "API";
        internal readonly List<ISchemaFilter> SchemaFilters = new List<ISchemaFilter>();
        internal readonly List<IOperationFilter> OperationFilters = new List<IOperationFilter>();
        internal readonly List<IDocumentFilter> DocumentFilters = new List<IDocumentFilter>();

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }

        public void SchemaFilter<TFilter>() where TFilter : ISchemaFilter, new() => SchemaFilters.Add(new TFilter());
        public void OperationFilter<TFilter>() where TFilter : IOperationFilter, new() => OperationFilters.Add(new TFilter());
        public void DocumentFilter<TFilter>() where TFilter : IDocumentFilter, new() => DocumentFilters.Add(new TFilter());
    }

    /// <summary>
    /// EnableSwagger here returns the HttpConfiguration, while Swashbuckle returns a
    /// SwaggerEnabledConfiguration that EnableSwaggerUi is chained from.
    /// </summary>
    public static class HttpConfigurationExtensions
    {
        /// <summary>Serves the swagger document of the configuration's routes at swagger/docs/{apiVersion}.</summary>
        public static HttpConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var config = new SwaggerDocsConfig();
            configure(config);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerDocsHandler(httpConfig, config));
            return httpConfig;
        }
    }

    public class SwaggerDocsHandler : HttpMessageHandler
    {
        private readonly HttpConfiguration _httpConfig;
        private readonly SwaggerDocsConfig _config;

        public SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig config)
        {
            _httpConfig = httpConfig;
            _config = config;
        }

        /// <summary>
        /// Any apiVersion is served here, and the root URL drops the virtual path root, so basePath
        /// is always "/". Swashbuckle answers 404 for an unknown version and keeps the virtual
        /// path.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var version = request.GetRouteData().Values["apiVersion"]?.ToString() ?? _config.Version;
            var root = request.RequestUri.GetLeftPart(UriPartial.Authority) + "/";
            var document = new SwaggerGenerator(_httpConfig.Services.GetApiExplorer(), _config).GetSwagger(root, version);
            var json = JsonConvert.SerializeObject(document, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") });
        }
    }
}
