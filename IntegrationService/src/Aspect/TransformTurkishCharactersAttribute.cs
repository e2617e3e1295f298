/*
 * Intercepts instance methods of the classes it is applied to with PostSharp. Before each call
 * runs, it rewrites the call's first argument in place: every public string property holding a
 * non-null value is replaced by the result of Util.TurkishConvertor.ConvertToTurkish, and only
 * then does the method proceed.
 */
using PostSharp.Aspects;
using PostSharp.Extensibility;
using PostSharp.Serialization;
using System;
using System.Linq;
using System.Reflection;

namespace IntegrationService.Aspect
{
    [PSerializable]
    [MulticastAttributeUsage(MulticastTargets.Method, TargetMemberAttributes = MulticastAttributes.Instance)]
    [AttributeUsage(AttributeTargets.Class)]
    public class TransformTurkishCharactersAttribute : MethodInterceptionAspect
    {
        public override void OnInvoke(MethodInterceptionArgs args)
        {
            // Calls with no arguments skip the rewrite and run unchanged.
            if (args.Arguments.Count > 0)
            {
                // First argument for every method must be entiy object
                var entityObject = args.Arguments.First();
                // Extract string typed fields from current entity (Source) object.
                var stringProperties = entityObject.GetType().GetProperties().Where(p => p.PropertyType == typeof(string));
                foreach (PropertyInfo stringProperty in stringProperties)
                {
                    var fieldValue = stringProperty.GetValue(entityObject, null);
                    if (fieldValue != null)
                    {
                        var turkishValue = Util.TurkishConvertor.ConvertToTurkish(fieldValue.ToString());
                        stringProperty.SetValue(entityObject, turkishValue);
                    }
                }
            }
            // Proceed comes last so that the method sees the converted values.
            args.Proceed(); // Continue normal business
        }
    }    
}
