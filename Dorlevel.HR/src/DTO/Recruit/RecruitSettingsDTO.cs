/*
 * A settings type for recruiting that declares no properties.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class RecruitSettingsDTO : IHRDTO
    {

    }
}
