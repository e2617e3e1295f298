/*
 * Filter criteria for multiple permissions. FirmCode and the quit-date bounds are nullable, so
 * each can be left unset.
 */
using KVKK.Objects.Enums;
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class MultiplePermissionFilterDTO
    {
        public int? FirmCode { get; set; }
        public string Company { get; set; }
        public EmployeeActiveStatusEnum EmployeeActiveStatus { get; set; }
        public DateTime? JobQuitDateRangeBegin { get; set; }
        public DateTime? JobQuitDateRangeEnd { get; set; }
    }
}
