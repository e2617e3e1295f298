using System;

namespace Dorlevel.HR.Lib.Helpers.Calculation
{
    public static class CalculationHelper
    {
        /// <summary>An instance of the named class (an assembly-qualified type name), as T.</summary>
        public static T GetInstance<T>(string typeName)
        {
            return (T)Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }
}
