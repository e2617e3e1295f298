/*
 * Wraps a list of scenario tree nodes with a unique id and a multiple-result flag; the list is not
 * created here and stays null until set.
 */
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Organization
{
    #region " SCENARIO ROOT MODEL "
    [Serializable]
    public class ScenarioRootDTO : IHRDTO
    {
        #region " PROPERTIES "
        public bool IsMultipleResult { get; set; }

        public int UniqueId { get; set; }

        public List<ScenarioDTO> ScenarioList { get; set; }
        #endregion


    }
    #endregion
}
