/*
 * Locality with a nullable integer code, a name and the integer code of its town, which matches
 * TownDTO.Code.
 */
using System;

namespace ObreVio.Objects.Domain.Geographical
{
    #region " UI MODELS "
    [Serializable]
    public class LocalityDTO : IHRDTO
    {
        #region " PROPERTIES "
        [LDisplay("LocalityCode")]
        public Nullable<int> Code { get; set; }

        [LDisplay("LocalityName")]
        public string Name { get; set; }

        [LDisplay("TownCode")]
        public Nullable<int> TownCode { get; set; }

        #endregion
    }

    #endregion
}
