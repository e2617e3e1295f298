/*
 * HR details of the logged-in user, copied from a login DTO.
 */
using ObreVio.Objects.UI;
using System;

namespace ObreVio.B2E.UI.Models
{
    public class LogonHRDetail
    {
        public int EmployeeId { get; set; }
        public int CompanyId { get; set; }
        public bool IsHrAdmin { get; set; }
        public bool IsSupervisor { get; set; }
        public DateTime? LastPayrollViewedDate { get; set; }

        /// <summary>
        /// Chains to the DTO constructor with an empty DTO.
        /// </summary>
        public LogonHRDetail() : this(new B2ELoginDTO())
        {            
        }

        public LogonHRDetail(B2ELoginDTO dto)
        {
            if (dto != null)
            {
                // An empty employee id becomes -1. A numeric string such as '12' becomes 12, and
                // non-numeric text makes Convert.ToInt32 throw.
                EmployeeId = !string.IsNullOrEmpty(dto.EmployeeId) ? Convert.ToInt32(dto.EmployeeId) : -1;
                CompanyId = dto.CompanyId;
                IsHrAdmin = dto.IsHrAdmin;
                IsSupervisor = dto.IsSupervisor;
                LastPayrollViewedDate = null;
            }
        }
    }
}
