/*
 * Employee file contract: files are read and deleted by int id, listed by an employee's string id,
 * and saved from an employee id and a file name.
 */
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain.File;
using System.Collections.Generic;
using System.IO;
using Injector = KVKK.Lib.Extensions.Injector;

namespace KVKK.Business.Interfaces.File
{
    /// <summary>
    /// Business service for employee documents.
    /// </summary>
    public interface IFileBusiness
    {
        FileDTO Get(int id);
        IList<FileManagementGridDTO> GetFileManagementGridByEmployeeId(string employeeId);
        void Save(string employeeId, string fileName);
        void Delete(int id);
    }
}
