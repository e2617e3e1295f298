/*
 * City on IdCodeNameDTO with a string code, a name, a nullable integer country code and a phone
 * prefix.
 */
using System;

namespace ObreVio.Objects.Domain.Geographical
{
    #region " UI MODELS "
    [Serializable]
    public class CityDTO : Base.IdCodeNameDTO, IHRDTO
    {
        public string PhonePrefix { get; set; }
        #region " PROPERTIES "
        [LDisplay("CityCode")]
        public override string Code { get; set; }

        [LDisplay("CityName")]
        public override string Name { get; set; }

        [LDisplay("CountryCode")]
        public Nullable<int> CountryCode { get; set; }

        #endregion
    }

    #endregion
}
