/*
 * Builds, for one position code, the full competence list ordered by code, with each entry flagged
 * by whether a position-competence row links it to that position; all reads share one session.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.Organisation;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.B2E
{
    public class PositionInformationBusiness
    {
        /// <summary>Every competence, each marked whether the position requires it.</summary>
        public static List<PositionCompetenceDTO> GetCompetenceList(string code)
        {
            return HRSession.Run(s =>
            {
                var position = s.Get<PositionDTO>(code);
                // Every link row is loaded and filtered in memory; the set turns each later
                // membership check into one lookup.
                var required = new HashSet<int>(s.QueryOver<PositionCompetenceEntity>().List().Where(x => x.PositionCode == code).Select(x => x.CompetenceCode));
                return s.QueryOver<CompetenceDTO>().List().OrderBy(c => c.Code)
                    .Select(c => new PositionCompetenceDTO { PositionCompetenceId = c.Code, PositionDTO = position, Competence = c, hasCompetence = required.Contains(c.Code) }).ToList();
            });
        }
    }
}
