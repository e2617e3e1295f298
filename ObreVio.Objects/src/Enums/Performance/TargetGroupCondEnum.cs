/*
 * Conditions are numbered in runs by object kind: 1-3 education, 4-5 certificate, 6-8 exam, 9-12
 * language and 13-14 competence. Values 15 to 22 continue the numbering without a gap, and 0
 * matches no member.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    public enum TargetGroupCondEnum
    {
        AttendEducation = 1,
        TakeAScoreEducation = 2,
        ScoreRangeEducation = 3,

        ObtainCertificate = 4,
        TakeAScoreCertificate = 5,

        AttendExam = 6,
        TakeAScoreExam = 7,
        ScoreRangeExam = 8,

        SpeakLanguage = 9,
        LanguageSpeaking = 10,
        LanguageReading = 11,
        LanguageWriting = 12,

        ObtainCompetence = 13,
        QualityRangeCompentence = 14,
        // Conditions the web UI's performance pages name.
        EQUALS = 15,
        COMES_BETWEEN = 16,
        Value = 17,
        TargetValue = 18,
        Subvalue = 19,
        IsYds = 20,
        IsToefl = 21,
        IsOgrendi = 22
    }
}
