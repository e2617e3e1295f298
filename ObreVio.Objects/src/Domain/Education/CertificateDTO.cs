/*
 * Defines a certificate by code and name, with a one-character Type and an optional note system
 * number.
 */
using ObreVio.Objects.Attributes;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class CertificateDTO : IHRDTO
    {
        [LDisplay("Code")]
        public int Code { get; set; }
        [LStringLength(100)]
        [LDisplay("CertificateName")]
        public string Name { get; set; }
        /// <summary>
        /// A nullable single char, not an enum.
        /// </summary>
        [LDisplay("Type")]
        public Char? Type { get; set; }
        [LDisplay("NoteSystem")]
        public int? NoteSystem { get; set; }
    }
}
