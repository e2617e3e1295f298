using System.Collections.Generic;
using System;
using ObreVio.Objects.Domain.Organization;

namespace Dorlevel.HR.Business.B2E
{
    public class PositionInformationBusiness
    {
        public static List<PositionCompetenceDTO> GetCompetenceList(string code) { throw new System.NotImplementedException(); }
    }
}
