/*
 * One certificate of an employee, keyed by CertificateTraId, with its code or other name, dates,
 * association and definition.
 */
using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A certificate of the employee (the fields of the CV's certificate).</summary>
    public class EmployeeCertificateDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int CertificateTraId { get; set; }
        public string CertificateCode { get; set; }
        public string CertificateOthersName { get; set; }
        /// <summary>
        /// Both dates are nullable, so a certificate may carry no end date.
        /// </summary>
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Association { get; set; }
        public string Definition { get; set; }
    }
}
