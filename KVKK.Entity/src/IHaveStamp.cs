/*
 * Declares the insert and update user and date fields shared by the stamped permission entities.
 */
using System;

namespace KVKK.Entity
{
    public interface IHaveStamp
    {
        string InsertUser { get; set; }
        DateTime? InsertDate { get; set; }
        string UpdateUser { get; set; }
        DateTime? UpdateDate { get; set; }
    }
}
