/*
 * Action filter that runs before the action. It adds each non-null argument's validation failures
 * to the model state, then answers 400 if that state holds any error, whether from these
 * validators or from earlier model binding. When nothing fails, Response stays unset and the
 * action runs.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Models.Common;
using HR.Rest.Validator;

namespace HR.Rest.WebApi.Filters
{
    /// <summary>
    /// Runs the FluentValidation validator of each action argument (ValidatorCache) into the model
    /// state and answers 400 with the fields' errors when the model state is invalid.
    /// </summary>
    public class ValidationFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            // Null arguments are skipped because there is no runtime type to find a validator for,
            // so a missing body passes here unless binding recorded an error.
            foreach (var argument in actionContext.ActionArguments.Where(a => a.Value != null))
            {
                // The lookup uses the runtime type, so an argument of a derived type gets the
                // derived type's validator, not the one for the declared parameter.
                var validator = ValidatorCache.GetValidator(argument.Value.GetType());
                if (validator == null)
                    continue;

                // Failures are keyed by the validator's PropertyName, with no argument-name
                // prefix, so two arguments with the same member name share a key.
                var result = validator.Validate(new FluentValidation.ValidationContext<object>(argument.Value));
                foreach (var failure in result.Errors)
                    actionContext.ModelState.AddModelError(failure.PropertyName, failure.ErrorMessage);
            }

            if (actionContext.ModelState.IsValid)
                return;

            var error = new ApiError((int)HttpStatusCode.BadRequest, "The request is invalid.")
            {
                ValidationErrors = actionContext.ModelState
                    .SelectMany(s => s.Value.Errors.Select(e => new ValidationError(e.ErrorMessage ?? e.Exception?.Message, s.Key)))
                    .ToArray()
            };
            actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.BadRequest, new ApiResponse(error));
        }
    }
}
