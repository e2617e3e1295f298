/*
 * One evaluated employee's name, photo string, integer score and optional scale value.
 */
namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceTargetBasedEvaluationResultDTO: IHRDTO
    {
        public string EvaluatedEmployeeNameSurname { get; set; }
        public string EvaluatedEmployeePhoto { get; set; }
        public int Score { get; set; }
        public int? Scale { get; set; }
    }
}
