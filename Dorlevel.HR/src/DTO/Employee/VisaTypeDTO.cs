/*
 * A visa type identified by an integer Id, with a code, name and remark.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class VisaTypeDTO : IHRDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Remark { get; set; }
    }
}
