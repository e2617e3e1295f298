/*
 * Checks an ApprovalInsStepsDTO: the master id and order number must be set and above zero, and
 * the approval type and step status must not be empty.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Approval;
using ObreVio.Objects.Domain.Approval;


namespace HR.Validator.Approval
{
    public class ApprovalInsStepsDtoValidator : AbstractValidator<ApprovalInsStepsDTO>
    {
        public ApprovalInsStepsDtoValidator()
        {
            RuleFor(o => o.AppInsMasterId).NotEmpty().GreaterThan(0);
            RuleFor(o => o.ApprovalTypeId).NotEmpty();
            RuleFor(o => o.AppInsMasterId).NotEmpty().GreaterThan(0);
            // The short cast keeps the zero bound the same type as OrderNo.
            RuleFor(o => o.OrderNo).NotEmpty().GreaterThan((short)0);
            RuleFor(o => o.StepStatus).NotEmpty();
        }
    }
}
