using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Member values are explicit, so renumbering one changes what stored or sent codes mean.
    /// </summary>
    public enum TargetApprovalEnum
    {
        ApprovalStartFromHimself = 1,
        ApprovalStartFormSupervisor = 2,
        ApprovedDirectly = 3,
        // The name the web UI uses: approval starts from the target's creator.
        Creator = ApprovalStartFromHimself
    }
}
