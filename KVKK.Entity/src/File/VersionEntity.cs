/*
 * Records an installed script version with its work area and install time in table
 * KVKK_SCRIPT_VERSION.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.File
{
    [Table("KVKK_SCRIPT_VERSION")]
    public class VersionEntity : KVKKEntity
    {
        [Key, Column("ID")]
        public int Id { get; set; }

        [Column("VERSION")]
        public string Version { get; set; }

        /// <summary>
        /// A string work area, though this class does not implement IHaveWorkArea.
        /// </summary>
        [Column("WORKAREA")]
        public string WorkArea { get; set; }

        [Column("INSTALLDATE")]
        public System.DateTime InstallDate { get; set; }
    }
}
