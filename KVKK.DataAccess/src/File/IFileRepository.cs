/*
 * Declares file storage keyed by integer id and listed by string employee id.
 */
using KVKK.Entity.File;
using System.Collections.Generic;
using System.IO;

namespace KVKK.DataAccess.File
{
    public interface IFileRepository : IRepository
    {
        FileEntity Get(int id);
        IList<FileEntity> GetByEmployeeId(string employeeId);
        void Save(FileEntity entity);
        void Delete(FileEntity entity);
    }
}
