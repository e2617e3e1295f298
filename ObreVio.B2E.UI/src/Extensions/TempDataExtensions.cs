/*
 * Round-trips reference-type objects through TempData as JSON strings. A missing key reads back as
 * null.
 */
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Newtonsoft.Json;

namespace ObreVio.B2E.UI.Extensions
{
    public static class TempDataExtensions
    {
        public static void Put<T>(this ITempDataDictionary tempData, string key, T value) where T : class
        {
            tempData[key] = JsonConvert.SerializeObject(value);
        }

        public static T Get<T>(this ITempDataDictionary tempData, string key) where T : class
        {
            object obj;
            tempData.TryGetValue(key, out obj);
            // The cast expects a value written by Put; a non-string entry throws
            // InvalidCastException.
            return obj == null ? null : JsonConvert.DeserializeObject<T>((string)obj);
        }
    }
}
