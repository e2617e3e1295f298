/*
 * HR approval states 0 to 3, so a default value reads as InEvaluation.
 */
namespace ObreVio.Objects.Enums
{
    public enum HrApprovalStatusTypeEnum
    {
        InEvaluation = 0,

        Aprroved = 1,

        Rejected = 2,

        Realized = 3
    }
}
