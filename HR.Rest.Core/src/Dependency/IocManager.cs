using System;
using System.Web.Http.Dependencies;

namespace HR.Rest.Core.Dependency
{
    /// <summary>
    /// Process-wide access to the host's container for code that is not constructed by it.
    /// </summary>
    public sealed class IocManager
    {
        public static IocManager Instance { get; } = new IocManager();

        private IDependencyResolver _resolver;

        private IocManager()
        {
        }

        public void Initialize(IDependencyResolver resolver)
        {
            _resolver = resolver;
        }

        public T Resolve<T>()
        {
            if (_resolver == null)
                throw new InvalidOperationException("IocManager is not initialized.");

            return (T)_resolver.GetService(typeof(T));
        }
    }
}
