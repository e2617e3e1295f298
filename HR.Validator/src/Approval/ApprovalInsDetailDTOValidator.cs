/*
 * Rejects an ApprovalInsDetailDTO unless ProcessObjectId and ProcessTypeId are both present and
 * above zero; the rules are registered once in the constructor.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Approval;
using ObreVio.Objects.Domain.Approval;


namespace HR.Validator.Approval
{
    public class ApprovalInsDetailDtoValidator : AbstractValidator<ApprovalInsDetailDTO>
    {
        public ApprovalInsDetailDtoValidator()
        {
            RuleFor(o => o.ProcessObjectId).NotEmpty().GreaterThan(0);
            RuleFor(o => o.ProcessTypeId).NotEmpty().GreaterThan(0);
        }
    }
}
