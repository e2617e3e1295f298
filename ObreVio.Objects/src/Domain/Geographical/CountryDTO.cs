/*
 * Country on CodeNameDTO with a nullable integer code, a name and a phone prefix code.
 */
using System;

namespace ObreVio.Objects.Domain.Geographical
{
    #region " UI MODELS "
    [Serializable]
    public class CountryDTO : Base.CodeNameDTO, IHRDTO
    {
        public string PhonePrefixCode { get; set; }
        #region " PROPERTIES "
        [LDisplay("CountryCode")]
        public override Nullable<int> Code { get; set; }

        [LDisplay("CountryName")]
        public override string Name { get; set; }

        #endregion
    }

    #endregion
}
