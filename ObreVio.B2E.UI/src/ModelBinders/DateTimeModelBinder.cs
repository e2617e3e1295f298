/*
 * Binds DateTime and DateTime? by parsing the posted text with the current thread culture, and
 * records a model error when the text does not parse.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.Threading.Tasks;

namespace ObreVio.B2E.UI.ModelBinders
{
    public class DateTimeModelBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            if (bindingContext == null)
            {
                throw new ArgumentNullException(nameof(bindingContext));
            }

            var modelName = bindingContext.ModelName;

            var valueProviderResult = bindingContext.ValueProvider.GetValue(modelName);

            // With no posted value the result stays unset, so the model keeps its default.
            if (valueProviderResult == ValueProviderResult.None)
            {
                return Task.CompletedTask;
            }

            // Storing the raw value lets the form redisplay what the user typed if validation
            // fails.
            bindingContext.ModelState.SetModelValue(modelName, valueProviderResult);

            var dateString = valueProviderResult.FirstValue;

            // Empty text binds to null only for nullable targets. For a plain DateTime it falls
            // through, fails to parse and adds the error.
            if (string.IsNullOrEmpty(dateString) && bindingContext.ModelMetadata.IsReferenceOrNullableType)
            {
                return Task.CompletedTask;
            }

            if (!DateTime.TryParse(dateString, System.Threading.Thread.CurrentThread.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateTime date))
            {
                bindingContext.ModelState.TryAddModelError(bindingContext.ModelName, "DateTime should be in format 'dd.MM.yyyy HH:mm:ss'");
                return Task.CompletedTask;
            }

            bindingContext.Result = ModelBindingResult.Success(date);

            return Task.CompletedTask;
        }
    }
}
