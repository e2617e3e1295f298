/*
 * An empty IHRDTO type with no fields to fill.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.B2E
{
    public class PositionInformationDTO : IHRDTO
    {

    }
}
