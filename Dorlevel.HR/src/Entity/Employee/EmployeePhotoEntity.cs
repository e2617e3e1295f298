namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>An employee's profile photo as stored (image bytes).</summary>
    public class EmployeePhotoEntity
    {
        public int EmployeeId { get; set; }
        public byte[] ProfilePhoto { get; set; }
    }
}
