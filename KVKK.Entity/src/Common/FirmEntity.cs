/*
 * Carries a firm's integer code and name, with no Table or Key attribute on the class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Common
{
    public class FirmEntity : KVKKEntity
    {
        [Column("CODE")]
        public int FirmCode { get; set; }

        [Column("NAME")]
        public string Name { get; set; }
    }
}
