/*
 * Caps a service routing's code at eight characters and its name at 100, and requires neither.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class ServiceRoutingDTOValidator : AbstractValidator<ServiceRoutingDTO>
    {
        public ServiceRoutingDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
