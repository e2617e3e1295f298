/*
 * Stored file with its owning employee id, name, raw byte content and extension.
 */
using System;

namespace KVKK.Objects.Domain.File
{
    public class FileDTO : KVKKDTO
    {
        public Int32 Id { get; set; }

        public String EmployeeId { get; set; }

        public String Name { get; set; }

        public Byte[] Content { get; set; }

        public String Extension { get; set; }
    }
}
