namespace Dorlevel.HR.DTO.Enums
{
    /// <summary>The module a report template belongs to (the Id of the report-template list in the web menu).</summary>
    public enum DocumentTypeEnum
    {
        ABSENCE = 1,
        EDUCATION,
        ORGANIZATIONMAN,
        OSGB,
        PERFORMANCE,
        RECRUIT,
        SURVEYTEST
    }
}
