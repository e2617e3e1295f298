/*
 * Permission search criteria. Every field is nullable, so each can be left unset, and dates come
 * as begin and end pairs for the permission end, cancel, anonymization and job-quit dates.
 */
using KVKK.Objects.Enums;
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class PermissionFilterDTO : KVKKDTO
    {
        public String EmployeeId { get; set; }

        public DateTime? PermissionEndDateRangeBegin { get; set; }

        public DateTime? PermissionEndDateRangeEnd { get; set; }

        public DateTime? PermissionCancelDateRangeBegin { get; set; }

        public DateTime? PermissionCancelDateRangeEnd { get; set; }

        /// <summary>
        /// A nullable bool gives three states: true, false or no value.
        /// </summary>
        public Boolean? IsAnonymous { get; set; }

        public DateTime? AnonymousDateRangeBegin { get; set; }

        public DateTime? AnonymousDateRangeEnd { get; set; }

        public DateTime? JobQuitDateRangeBegin { get; set; }

        public DateTime? JobQuitDateRangeEnd { get; set; }

        public int? FirmCode { get; set; }
        public string Company { get; set; }
    }
}
