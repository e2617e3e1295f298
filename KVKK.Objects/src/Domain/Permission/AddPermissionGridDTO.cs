/*
 * Grid row showing one catalogued model by id, category and display name, with a permission flag.
 */
using System;

namespace KVKK.Objects.Domain.Permission
{
    public class AddPermissionGridDTO
    {
        public Int32 ModelId { get; set; }
        public String Category { get; set; }
        public String ColumnNameDisplay { get; set; }
        public Boolean HasPermission { get; set; }
    }
}
