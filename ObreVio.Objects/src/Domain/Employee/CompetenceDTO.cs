/*
 * Holds one competence definition: its code and name, its quality as both a code and an object,
 * long and short descriptions, and a value range.
 */
using System;
using ObreVio.Objects.Domain.Organization;

namespace ObreVio.Objects.Domain.Employee
{
    public class CompetenceDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 Code { get; set; }
            
        public String Name { get; set; }

        public Int32 QualityCode { get; set; }

        public QualityDTO Quality { get; set; }

        public String LongDescription { get; set; }

        public String ShortDescription { get; set; }

        public Double EndValue { get; set; }

        /// <summary>
        /// Only the begin value is nullable, so a range may lack a lower bound while EndValue
        /// always holds a number, 0 when unset.
        /// </summary>
        public Double? BeginValue { get; set; }
        #endregion
    }
}
