/*
 * Links a PositionDTO to a CompetenceDTO under PositionCompetenceId, with a hasCompetence flag.
 */
using System;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class PositionCompetenceDTO : IHRDTO
    {
        public int PositionCompetenceId { get; set; }
        public PositionDTO PositionDTO { get; set; }
        public bool hasCompetence { get; set; }

        public CompetenceDTO Competence { get; set; }
    }
}
