using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// The value 6 is skipped, so new members must not reuse it without checking stored data.
    /// </summary>
    public enum TargetGroupObjectTypeEnum
    {
        Education = 1,
        Certificate = 2,
        Exam = 3,
        Competence = 4,
        Language = 5,
        FreeText = 7,
        SqlText = 8,
        // Object types the web UI's performance pages name.
        Objective = 9,
        Criteria = 10,
        KpiCriteria = 11,
        TARGET = 12,
        ButterflyChart = 13,
        TalentNine = 14,
        EnAz = 15,
        EnYat = 16,
        // Object types the web UI's performance pages name.
        SubProcess = 17,
        // Object types the web UI's performance pages name.
        CompetancyLevel = 18
    }
}
