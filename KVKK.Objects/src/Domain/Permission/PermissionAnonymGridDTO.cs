/*
 * Grid row with the same fields as MultiplePermissionGridDTO, plus an AnonymousUser text alongside
 * IsAnonymous and AnonymousDate.
 */
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class PermissionAnonymGridDTO : KVKKDTO
    {
        public Int32 Id { get; set; }

        public String EmployeeId { get; set; }

        public String RegistrationId { get; set; }

        /// <summary>
        /// FirmCode is held as text, unlike the int? FirmCode on the filter DTOs.
        /// </summary>
        public String FirmCode { get; set; }

        public String FirmName { get; set; }

        public String Company { get; set; }

        public String EmployeeNameSurname { get; set; }

        public Int32 ModelId { get; set; }

        public Int32? CategoryId { get; set; }

        public String CategoryName { get; set; }

        public String ColumnNameDisplay { get; set; }

        public Boolean PersonalDataPermission { get; set; }

        public DateTime PermissionStartDate { get; set; }

        public DateTime PermissionEndDate { get; set; }

        /// <summary>
        /// The cancel date is nullable, unlike the required start and end dates.
        /// </summary>
        public DateTime? PermissionCancelDate { get; set; }

        public String Description { get; set; }

        public String InsertUser { get; set; }

        public DateTime? InsertDate { get; set; }

        public String UpdateUser { get; set; }

        public DateTime? UpdateDate { get; set; }

        public Boolean IsAnonymous { get; set; }

        public DateTime? AnonymousDate { get; set; }

        public String AnonymousUser { get; set; }
    }
}
