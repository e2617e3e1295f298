/*
 * Full permission record with the same fields as the grid rows, except that the company is held in
 * CompanyName. Its ToString prints a short identifying subset of the fields.
 */
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class PermissionDTO : KVKKDTO
    {
        public Int32 Id { get; set; }

        public String EmployeeId { get; set; }

        public String RegistrationId { get; set; }

        public String FirmCode { get; set; }

        public String FirmName { get; set; }

        /// <summary>
        /// Named CompanyName here, where the grid DTOs use Company.
        /// </summary>
        public String CompanyName { get; set; }

        public String EmployeeNameSurname { get; set; }

        public Int32 ModelId { get; set; }

        public Int32? CategoryId { get; set; }

        public String CategoryName { get; set; }

        public String ColumnNameDisplay { get; set; }

        public Boolean PersonalDataPermission { get; set; }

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

        public String AnonymousUser { get; set; }

        /// <summary>
        /// Prints only the id, employee, model and category fields, and string.Format renders a
        /// null value as empty. For example, Id 5, ModelId 3 and a null CategoryId give "Id: 5,
        /// ..., ModelId: 3, CategoryId: , ...".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id: {0}, EmployeeId: {1}, EmployeeNameSurname: {2}, ModelId: {3}, CategoryId: {4}, CategoryName: {5}, ColumnNameDisplay: {6}",
                Id, EmployeeId, EmployeeNameSurname, ModelId, CategoryId, CategoryName, ColumnNameDisplay);
        }
    }
}
