/*
 * Stores, lists and deletes files attached to an employee through a FileRepository that the class
 * creates itself. Save reads a file from a local path, checks its size first, splits the path into
 * name and extension, and copies the resulting FileDTO into a FileEntity for the repository. The
 * grid listing returns only the id and the display name, not the content.
 */
using KVKK.Business.Interfaces.File;
using KVKK.DataAccess.File;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain.File;
using System.Collections.Generic;
using System.IO;
using Injector = KVKK.Lib.Extensions.Injector;

namespace KVKK.Business.File
{
    public class FileBusiness : IFileBusiness
    {
        private readonly IFileRepository _fileRepository;

        /// <summary>
        /// Limit in megabytes; ValidateFile turns 20 into 20 * 1024 * 1024 = 20,971,520 bytes.
        /// </summary>
        private readonly long _maxFileSizeInMegabytes = 20;

        public FileBusiness()
        {
            _fileRepository = new FileRepository();
        }

        public FileDTO Get(int id)
        {
            var entity = _fileRepository.Get(id);

            return Injector.InjectFrom<FileDTO>(entity);
        }

        public IList<FileManagementGridDTO> GetFileManagementGridByEmployeeId(string employeeId)
        {
            var result = _fileRepository.GetByEmployeeId(employeeId);

            var FileList = new List<FileManagementGridDTO>();

            foreach (var file in result)
            {
                var fileDTO = new FileManagementGridDTO
                {
                    FileId = file.Id,
                    FileNameDisplay = $"{file.Name}{file.Extension}"
                };

                FileList.Add(fileDTO);
            }

            return FileList;
        }

        public void Save(string employeeId, string fileName)
        {
            // Runs before ReadAllBytes, so an oversize file is rejected without loading it into
            // memory.
            ValidateFile(fileName);

            var fileDTO = new FileDTO
            {
                EmployeeId = employeeId,
                Name = Path.GetFileNameWithoutExtension(fileName),
                Content = System.IO.File.ReadAllBytes(fileName),
                Extension = Path.GetExtension(fileName)
            };

            var entity = Injector.InjectFrom<Entity.File.FileEntity>(fileDTO);

            _fileRepository.Save(entity);
        }

        public void Delete(int id)
        {
            var entity = _fileRepository.Get(id);

            _fileRepository.Delete(entity);
        }

        #region PRIVATE METHODS

        private void ValidateFile(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            // The test is strictly greater, so a file of exactly 20 MB passes. FileInfo.Length
            // throws FileNotFoundException for a missing path, before any size message is built.
            if (fileInfo.Length > _maxFileSizeInMegabytes * 1024 * 1024)
            {
                throw new ValidationException($"Dosya boyutu {_maxFileSizeInMegabytes} MB'dan büyük olamaz");
            }
        }

        #endregion PRIVATE METHODS
    }
}
