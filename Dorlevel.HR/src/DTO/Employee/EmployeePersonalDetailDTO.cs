using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeePersonalDetailDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string ExemptionReason { get; set; }
        public string DisabilityDefinition { get; set; }
        public string DisabilityDegree { get; set; }
        public string Convicted { get; set; }
        public string ProfessionCode { get; set; }
        public string ServiceRoutingCode { get; set; }
        public string MilitaryState { get; set; }
        public string MilitaryStateBeginDate { get; set; }
        public string MilitaryStateDate { get; set; }
        public string MilitaryDischargeLocationDesc { get; set; }
        public string Gender { get; set; }
    
        public bool HasValue { get; set; }
    }
}
