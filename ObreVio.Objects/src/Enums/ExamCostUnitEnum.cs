/*
 * Exam cost units: PerExam is 0 and PerManExam is 1.
 */
namespace ObreVio.Objects.Enums
{
    public enum ExamCostUnitEnum
    {
        PerExam = 0,

        PerManExam = 1
    }
}
