using System;

namespace Dorlevel.HR.Entity.B2E
{
    /// <summary>
    /// One copy of a self-service record of an employee: the real one, or the change the employee
    /// asked for (IsTemp), which stays apart from the real one until it is approved. Kind names the
    /// record (bank account, body sizes, communication, foreign language, identity, study, driver
    /// licence), Slot its place where an employee has several (bank account 1–5, language 1–3);
    /// Data holds the record as JSON.
    /// </summary>
    public class B2EChangeEntity
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public string Kind { get; set; }
        public int Slot { get; set; }
        public bool IsTemp { get; set; }
        public string Data { get; set; }
        public DateTime ChangeDate { get; set; }
    }
}
