using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class PositionDTO : IHRDTO
    {
        /// <summary>
        /// Typed as object, so any key shape fits, and callers must cast it.
        /// </summary>
        public object Pk { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        [LDisplay("PositionDescription")]
        public string JobDescription { get; set; }

        public IList<PositionCompetenceDTO> PositionCompetence { get; set; }
    }
}
