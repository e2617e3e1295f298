/*
 * Carries a work area's integer number and name; no Table or Key attribute is declared.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Common
{
    public class WorkAreaEntity : KVKKEntity
    {
        [Column("AREANR")]
        public int AreaNr { get; set; }

        [Column("NAME")]
        public string Name { get; set; }
    }
}
