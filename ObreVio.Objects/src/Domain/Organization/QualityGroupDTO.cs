/*
 * Quality group whose code (up to 8 characters) and name (up to 50) are checked by StringLength,
 * with an optional yes/no AsGeneral flag.
 */
using System;
using ObreVio.Objects.Attributes;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    #region " QUALITY GROUP MODEL "
    [Serializable]
    public class QualityGroupDTO : IHRDTO
    {
        #region " PROPERTIES "
        [StringLength(8)]
        public string Code { get; set; }

        [StringLength(50)]
        public string Name { get; set; }

        public YesNoEnum? AsGeneral { get; set; }

        #endregion
    }
    #endregion
}
