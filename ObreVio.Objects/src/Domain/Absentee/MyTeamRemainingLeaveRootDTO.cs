/*
 * Holds the list of MyTeamRemainingLeaveDTO rows together with the level of the current user.
 */
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class MyTeamRemainingLeaveRootDTO : IHRDTO
    {
        public List<MyTeamRemainingLeaveDTO> B2ECalculatedAbsentees { get; set; }
        public int CurrentUserLevel { get; set; }
    }
}
