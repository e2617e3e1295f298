/*
 * Declares work-area listing, either on the default connection or on a supplied one.
 */
using KVKK.Entity.Common;
using System.Collections.Generic;

namespace KVKK.DataAccess.Common
{
    public interface IWorkAreaRepository : IRepository
    {
        IList<WorkAreaEntity> GetAll();

        IList<WorkAreaEntity> GetAllWithConnectionString(string connectionString);
    }
}
