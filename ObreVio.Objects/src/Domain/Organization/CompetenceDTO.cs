/*
 * Holds one competence record tied to a quality through QualityCode and, when loaded, the Quality
 * object.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class CompetenceDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }

        public int QualityCode { get; set; }
        public QualityDTO Quality { get; set; }

        /// <summary>
        /// These StringLength limits are checked by DataAnnotations validation, not by the property
        /// setter.
        /// </summary>
        [StringLength(2000)]
        public string LongDescription { get; set; }
        [StringLength(100)]
        public string ShortDescription { get; set; }

        public double EndValue { get; set; }
        public double? BeginValue { get; set; }
    }
}
