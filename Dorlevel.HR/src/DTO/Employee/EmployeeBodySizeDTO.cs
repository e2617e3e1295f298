using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>The employee's body sizes (self-service B2EBodySizesDTO's fields), on the employee's row.</summary>
    public class EmployeeBodySizeDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public string Height { get; set; }
        public string Weight { get; set; }
        public string PantsSize { get; set; }
        public string ShirtSize { get; set; }
        public string HatSize { get; set; }
        public string ShoeSize { get; set; }
    }
}
