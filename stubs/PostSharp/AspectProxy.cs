// Stand-in for PostSharp's weaving: PostSharp rewrites the methods that carry an aspect at build time.
// Here the aspects run at call time instead: AspectProxy.Create wraps an object in a Castle DynamicProxy
// subclass whose interceptor runs the MethodInterceptionAspect attributes found on the called (virtual)
// method and on its class, outermost the class's, then the method's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using PostSharp.Aspects;

namespace PostSharp
{
    public static class AspectProxy
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        /// <summary>Returns the object wrapped when its class or a method of it carries an aspect, else the object.</summary>
        public static T Create<T>(T target) where T : class
        {
            var type = target.GetType();
            bool hasAspects = Aspects(type).Any() || type.GetMethods().Any(m => Aspects(m).Any());
            if (!hasAspects)
                return target;
            return (T)Generator.CreateClassProxyWithTarget(type, target, new AspectInterceptor());
        }

        private static IEnumerable<MethodInterceptionAspect> Aspects(MemberInfo member)
        {
            return member.GetCustomAttributes(typeof(MethodInterceptionAspect), true).Cast<MethodInterceptionAspect>();
        }

        private sealed class AspectInterceptor : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                var method = invocation.MethodInvocationTarget ?? invocation.Method;
                var aspects = method.DeclaringType == typeof(object)
                    ? new List<MethodInterceptionAspect>()
                    : Aspects(method.DeclaringType).Concat(Aspects(method)).ToList();
                var arguments = new Arguments(invocation.Arguments);
                Run(aspects, 0, invocation, method, arguments);
            }

            private static void Run(List<MethodInterceptionAspect> aspects, int index, IInvocation invocation, MethodInfo method, Arguments arguments)
            {
                if (index == aspects.Count)
                {
                    invocation.Proceed();
                    return;
                }
                MethodInterceptionArgs args = null;
                args = new MethodInterceptionArgs(invocation.InvocationTarget, method, arguments, () =>
                {
                    Run(aspects, index + 1, invocation, method, arguments);
                    args.ReturnValue = invocation.ReturnValue;
                });
                aspects[index].OnInvoke(args);
                invocation.ReturnValue = args.ReturnValue;
            }
        }
    }
}
