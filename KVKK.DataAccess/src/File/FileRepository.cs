/*
 * Stores employee files through BaseDAO: get by id, list by employee, save and delete.
 */
using KVKK.Entity.File;
using System;
using System.Collections.Generic;

namespace KVKK.DataAccess.File
{
    public class FileRepository : IFileRepository
    {
        public FileEntity Get(int id)
        {
            return BaseDAO.Get<FileEntity>(id);
        }

        public IList<FileEntity> GetByEmployeeId(string employeeId)
        {
            return BaseDAO.GetByExpression<FileEntity>(i => i.EmployeeId == employeeId);
        }

        public void Save(FileEntity entity)
        {
            // InsertDate is overwritten with local time on every save, so any value the caller set
            // is discarded.
            entity.InsertDate = DateTime.Now;
            BaseDAO.Save(entity);
        }

        public void Delete(FileEntity file)
        {
            BaseDAO.Delete(file);
        }
    }
}
