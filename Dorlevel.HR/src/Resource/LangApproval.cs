namespace Dorlevel.HR.Resource
{
    // The approval rules' messages.
    public static partial class LangApproval
    {
        public const string StepNotWaiting = "LangApproval.StepNotWaiting";
    }
}
