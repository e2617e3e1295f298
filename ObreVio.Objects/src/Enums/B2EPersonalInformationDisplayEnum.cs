namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Controls whether a personal field can be edited, including a mode that locks it after the
    /// first save.
    /// </summary>
    public enum B2EPersonalInformationDisplayEnum
    {
        Editable = 0,

        NotEditable = 1,

        NotEditableAfterSave = 2,
        // States the web UI's display tag helper names.
        ReadOnly = NotEditable,
        PendingApproval = 3,
        ApprovalRequired = 4
    }
}
