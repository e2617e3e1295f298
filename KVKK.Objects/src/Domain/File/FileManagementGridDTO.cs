/*
 * Grid row pairing a file id with its display name.
 */
using System;

namespace KVKK.Objects.Domain.File
{
    public class FileManagementGridDTO
    {
        public Int32 FileId { get; set; }
        public String FileNameDisplay { get; set; }
    }
}
