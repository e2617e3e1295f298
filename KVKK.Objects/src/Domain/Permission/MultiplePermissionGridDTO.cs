/*
 * Grid row for one employee's permission on one catalogued model (ModelId). It carries firm and
 * category names, the permission period, an optional cancel date, audit users and dates, and the
 * anonymization state.
 */
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class MultiplePermissionGridDTO : KVKKDTO
    {
        public Int32 Id { get; set; }

        public String EmployeeId { get; set; }

        public String RegistrationId { get; set; }

        /// <summary>
        /// FirmCode is text here, unlike the int? FirmCode on the filter DTOs.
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

        /// <summary>
        /// The start and end dates are required values, while the cancel, insert, update and
        /// anonymous dates are nullable.
        /// </summary>
        public DateTime PermissionStartDate { get; set; }

        public DateTime PermissionEndDate { get; set; }

        public DateTime? PermissionCancelDate { get; set; }

        public String Description { get; set; }

        public String InsertUser { get; set; }

        public DateTime? InsertDate { get; set; }

        public String UpdateUser { get; set; }

        public DateTime? UpdateDate { get; set; }

        public Boolean IsAnonymous { get; set; }

        public DateTime? AnonymousDate { get; set; }
    }
}
