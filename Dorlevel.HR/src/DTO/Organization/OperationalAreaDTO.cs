/*
 * An operational area with an integer Code and a name.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Organization
{
    public class OperationalAreaDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
