/*
 * Binds double and double? values and accepts a comma as the decimal separator, whatever the
 * culture.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.ModelBinders
{
    public class DoubleModelBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            var valueProviderResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

            var valueString = valueProviderResult.FirstValue;

            // Missing or empty input leaves the result unset and adds no error.
            if (string.IsNullOrEmpty(valueString))
            {
                return Task.CompletedTask;
            }

            double result = 0;
            // Commas become dots before invariant parsing, so '12,75' and '12.75' both bind as
            // 12.75.
            var valueText = valueString.Replace(",", ".").Trim();
            if (!double.TryParse(valueText, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
            {
                bindingContext.ModelState.TryAddModelError(bindingContext.ModelName, "Cannot parse double value.");
                return Task.CompletedTask;
            }

            bindingContext.Result = ModelBindingResult.Success(result);

            return Task.CompletedTask;
        }
    }
}
