/*
 * Holds mask values by type (text, number, date) in KVKK_ANONIMTANIMLAR, keyed by Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Settings
{
    [Table("KVKK_ANONIMTANIMLAR")]
    public class AnonymousDefinitionEntity : KVKKEntity
    {
        [Key, Column("ID")]
        public int Id { get; set; }

        [Column("MASKEMETIN")]
        public string TextMask { get; set; }

        [Column("MASKESAYISAL")]
        public int NumericMask { get; set; }

        /// <summary>
        /// DateMask is non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        [Column("MASKETARIH")]
        public System.DateTime DateMask { get; set; }
    }
}
