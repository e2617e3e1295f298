// Stand-in for Autofac.WebApi2 (Autofac.Integration.WebApi, not served here): Web API's dependency
// resolver over an Autofac container, with one lifetime scope per request, and the registration
// of a program's ApiControllers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using Autofac.Builder;
using Autofac.Features.Scanning;
using Autofac.Core.Lifetime;

namespace Autofac.Integration.WebApi
{
    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope _container;

        public AutofacWebApiDependencyResolver(ILifetimeScope container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public ILifetimeScope Container => _container;

        public object GetService(Type serviceType) => _container.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) =>
            (IEnumerable<object>)_container.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));

        /// <summary>Each request resolves from its own scope, tagged as Autofac's request scope.</summary>
        public IDependencyScope BeginScope() =>
            new AutofacWebApiDependencyScope(_container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag));

        public void Dispose() { }
    }

    public class AutofacWebApiDependencyScope : IDependencyScope
    {
        private readonly ILifetimeScope _scope;

        public AutofacWebApiDependencyScope(ILifetimeScope scope) { _scope = scope; }

        public ILifetimeScope LifetimeScope => _scope;

        public object GetService(Type serviceType) => _scope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) =>
            (IEnumerable<object>)_scope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));

        public void Dispose() => _scope.Dispose();
    }

    public static class RegistrationExtensions
    {
        /// <summary>Registers every concrete IHttpController of the assemblies, one instance per request.</summary>
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterApiControllers(this ContainerBuilder builder, params Assembly[] controllerAssemblies) =>
            builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(IHttpController).IsAssignableFrom(t) && !t.IsAbstract && t.Name.EndsWith("Controller", StringComparison.Ordinal))
                .InstancePerRequest();
    }
}
