/*
 * Values 1 to 3 act on the evaluation form and 4 to 6 act on the target form, each in the order
 * view, edit, confirm. The UI names below are aliases of these same six values.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum PerformanceGridActionEnum
    {
        VIEW_EVALUATION_FORM = 1,
        EDIT_EVALUATION_FORM = 2,
        CONFIRM_EVALUATION_FORM = 3,

        VIEW_TARGET_FORM = 4,
        EDIT_TARGET_FORM = 5,
        CONFIRM_TARGET_FORM = 6,
        // Names the web UI's performance grids use.
        SeeEvaluation = VIEW_EVALUATION_FORM,
        Evaluate = EDIT_EVALUATION_FORM,
        ConfirmEvaluation = CONFIRM_EVALUATION_FORM,
        SeeTarget = VIEW_TARGET_FORM,
        ModifyTarget = EDIT_TARGET_FORM,
        StatusOK = CONFIRM_TARGET_FORM
    }
}
