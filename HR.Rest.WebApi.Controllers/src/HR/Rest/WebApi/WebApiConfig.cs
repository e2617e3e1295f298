using System;
using System.Resources;
using Autofac;
using Autofac.Integration.WebApi;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.Resource;
using FluentValidation;
using Newtonsoft.Json.Serialization;
using HR.Rest.Core.Compression;
using HR.Rest.Core.Dependency;
using HR.Rest.Core.Formatters;
using HR.Rest.Core.Links;
using HR.Rest.Core.Security;
using HR.Rest.Validator.FilterDtoValidators.Factories;
using HR.Rest.WebApi.Filters;
using HR.Rest.WebApi.SwaggerExtensions;
using Swashbuckle.Application;
using System.Web.Http;

namespace HR.Rest.WebApi
{
    /// <summary>
    /// Routes, handlers, formatters, filters, the Autofac container and Swagger of the REST API.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // The texts of the Lang* keys that the API formats with values; any other key shows as it is.
            NLanguageResourceManager.Register(new ResourceManager("Dorlevel.HR.Resource.Texts", typeof(LangApi).Assembly));
            config.MapHttpAttributeRoutes();

            config.MessageHandlers.Add(new CompressionHandler());
            config.MessageHandlers.Add(new EnrichingHandler());

            // The models are [Serializable]; JSON shows their properties, not their backing fields.
            config.Formatters.JsonFormatter.SerializerSettings.ContractResolver = new DefaultContractResolver { IgnoreSerializableAttribute = true };
            config.Formatters.Add(new ImageFormatter());
            config.Formatters.Add(new PlainTextFormatter());

            config.Filters.Add(new ApiExceptionFilterAttribute());
            config.Filters.Add(new ReadOnlyAuthorizeFilterAttribute());
            config.Filters.Add(new ValidationFilterAttribute());

            config.DependencyResolver = new AutofacWebApiDependencyResolver(BuildContainer());
            IocManager.Instance.Initialize(config.DependencyResolver);

            config.EnableSwagger(c =>
            {
                c.SingleApiVersion("v1", "HR Rest Api");
                c.OperationFilter<AddQueryParams>();
                c.SchemaFilter<AddFluentValidationRules>();
                c.DocumentFilter<AppendVersionToBasePath>();
                c.DocumentFilter<CustomizeSwaggerDocument>();
            });
        }

        /// <summary>
        /// The controllers, the business classes behind the interfaces they take, the licence and
        /// the validator factory.
        /// </summary>
        public static IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterApiControllers(typeof(WebApiConfig).Assembly);

            builder.RegisterAssemblyTypes(typeof(IBankBusiness).Assembly, typeof(Dorlevel.HR.Business.Adapters.Absence.ILeaveBusinessAdapter).Assembly)
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("Dorlevel.HR.Business", StringComparison.Ordinal) && !t.IsAbstract)
                .AsImplementedInterfaces();

            // The position information controller takes its business class itself, not an interface.
            builder.RegisterType<Dorlevel.HR.Business.B2E.PositionInformationBusiness>().AsSelf();
            builder.RegisterType<TigerHrSsoLicense>().As<IApiSsoLicense>();
            builder.RegisterType<ValidatorFactory>().As<IValidatorFactory>().SingleInstance();

            return builder.Build();
        }
    }
}
