/*
 * Town with a nullable integer code, a name, and a string city code in the same form as
 * CityDTO.Code.
 */
using System;

namespace ObreVio.Objects.Domain.Geographical
{
    #region " UI MODELS "
    [Serializable]
    public class TownDTO : IHRDTO
    {
        #region " PROPERTIES "
        [LDisplay("TownCode")]
        public Nullable<int> Code { get; set; }

        [LDisplay("TownName")]
        public string Name { get; set; }

        [LDisplay("CityCode")]
        public string CityCode { get; set; }
        #endregion
    }

    #endregion
}
