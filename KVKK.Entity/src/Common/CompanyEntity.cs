/*
 * Carries a company's code and title; no Table or Key attribute is declared on the class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Common
{
    public class CompanyEntity : KVKKEntity
    {
        [Column("CODE")]
        public string Company { get; set; }

        [Column("TITLE")]
        public string Title { get; set; }
    }
}
