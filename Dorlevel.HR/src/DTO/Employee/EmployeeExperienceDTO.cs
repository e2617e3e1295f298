/*
 * One past job of an employee, keyed by ExperienceID under EmployeeID, with company, role, period,
 * supervisor and dismissal details, mostly as text.
 */
using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A past job of the employee (the fields of the CV's experience).</summary>
    public class EmployeeExperienceDTO : IHRDTO
    {
        /// <summary>
        /// These ids are spelled with ID in capitals, unlike EmployeeId in the other employee DTOs.
        /// </summary>
        public int EmployeeID { get; set; }
        public int ExperienceID { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCountryCode { get; set; }
        public string CompanyCityCode { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// NumberOfWorker is text, not a number.
        /// </summary>
        public string NumberOfWorker { get; set; }
        public string SectorCode { get; set; }
        public string OperationalAreaCode { get; set; }
        public string Position { get; set; }
        public string JobDescription { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string SupervisorNameSurname { get; set; }
        public string SupervisorAppellation { get; set; }
        public string SupervisorPhone { get; set; }
        public string SupervisorEmail { get; set; }
        public string WorkingType { get; set; }
        public string Department { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The dismissal is held as free text and as a reason code.
        /// </summary>
        public string DismissalDescription { get; set; }
        public string DismissalReasonCode { get; set; }
    }
}
