/*
 * Plain data row with no behaviour: ids, prescription number and date, institution code, employee,
 * and status and result texts.
 */
using System;

namespace EReceteImzala.Models
{
    public class EPrescriptionSignatureListEntity
    {
        public int Id { get; set; }
        public string PrescriptionWithoutSignature { get; set; }
        public string EPrescriptionNo { get; set; }
        public DateTime EPrescriptionDate { get; set; }
        public string Employee { get; set; }
        public string Status { get; set; }
        public string Result { get; set; }
        public string ResultDetail { get; set; }
        public int InstitutionCode { get; set; }
        public int EPrescriptionId { get; set; }
    }
}
