/*
 * Personal details of one employee: exemption, disability, conviction, profession, service
 * routing, military status, gender and marriage date.
 */
using System;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeePersonalDetailDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string ExemptionReason { get; set; }
        public string DisabilityDefinition { get; set; }
        /// <summary>
        /// A byte, so a set degree lies between 0 and 255.
        /// </summary>
        public byte? DisabilityDegree { get; set; }
        public string Convicted { get; set; }
        public string ProfessionCode { get; set; }
        public string ServiceRoutingCode { get; set; }
        /// <summary>
        /// The military state is a nullable enum and its dates are nullable, so each is null when
        /// not recorded.
        /// </summary>
        public ListMilitaryStatuEnum? MilitaryState { get; set; }
        public DateTime? MilitaryStateBeginDate { get; set; }
        public DateTime? MilitaryStateDate { get; set; }
        public string MilitaryDischargeLocationDesc { get; set; }
        public GenderEnum? Gender { get; set; }
        // The wedding date that the self-service dashboard's wedding anniversaries are read from.
        public DateTime? MarriageDate { get; set; }
    
        /// <summary>
        /// A plain settable flag; nothing in this class derives it from the other fields.
        /// </summary>
        public bool HasValue { get; set; }
    }
}
