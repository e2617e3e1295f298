/*
 * Lists and adds the documents in an employee's file. GetDocumentList reads the employee's
 * document rows and flattens each one into an EmployeeDocumentDTO with a nested DocumentDTO, then
 * hands the list to HRSession.Page. AddEmployeeDocument writes one new row in a single
 * HRSession.Write. It assigns the next id itself and takes the owner from the signed-in user
 * through SignedInEmployeeId, not from the request body.
 */
using System;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Interfaces.Api.Employee;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Authorization.Entity;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Employee
{
    /// <summary>The documents of an employee's file.</summary>
    public class DocumentBusiness : IDocumentBusiness
    {
        public IPagedResult<EmployeeDocumentDTO> GetDocumentList(int employeeId, FilterDTO filter)
        {
            // All of the employee's rows are read and mapped in memory, then paged by
            // HRSession.Page with Id ascending as the given order. ContentLength is the stored
            // byte count, and 0 when the content is null.
            return HRSession.Run(s => HRSession.Page(s.QueryOver<EmployeeDocumentEntity>().Where(d => d.EmployeeId == employeeId).List().Select(d => new EmployeeDocumentDTO
            {
                Id = d.Id,
                DocumentId = d.DocumentId,
                InternalApprovalStatus = d.InternalApprovalStatus,
                ValidityDate = d.ValidityDate,
                Document = new DocumentDTO
                {
                    Id = d.DocumentId,
                    FileName = d.FileName,
                    FileType = d.FileType,
                    Description = d.Description,
                    DocumentGroupId = d.DocumentGroupId,
                    InternalStorageType = d.InternalStorageType,
                    InsertDate = d.InsertDate,
                    ContentLength = d.Content == null ? 0 : d.Content.Length
                }
            }).ToList(), filter, new NOrder("Id", NOrderDir.Asc)));
        }

        /// <summary>
        /// Adds a document, with its content, to the file of the signed-in employee (LogonDetail); an empty text
        /// means it was added.
        /// </summary>
        public object AddEmployeeDocument(EmployeeDocumentDTO employeeDocument)
        {
            // A missing Document leaves every file field at its default value, and the row is
            // still saved.
            var document = employeeDocument.Document ?? new DocumentDTO();
            HRSession.Write(s =>
            {
                // The id is the highest existing Id plus one, computed inside the same write. An
                // empty table gives 0 + 1 = 1, and a highest Id of 41 gives 42. The same id is
                // used as DocumentId when the body carries 0.
                var id = (s.QueryOver<EmployeeDocumentEntity>().Select(NHibernate.Criterion.Projections.Max<EmployeeDocumentEntity>(x => x.Id)).SingleOrDefault<int?>() ?? 0) + 1;
                s.Save(new EmployeeDocumentEntity
                {
                    Id = id,
                    EmployeeId = SignedInEmployeeId(s),
                    DocumentId = employeeDocument.DocumentId != 0 ? employeeDocument.DocumentId : id,
                    DocumentGroupId = document.DocumentGroupId,
                    FileName = document.FileName,
                    FileType = document.FileType,
                    Description = document.Description,
                    // The page chooses StorageType only: no internal storage chosen is the raw value of None.
                    InternalStorageType = document.InternalStorageType != 0 ? document.InternalStorageType : unchecked((byte)DocStorageTypeEnum.None),
                    Content = document.Content,
                    InternalApprovalStatus = employeeDocument.InternalApprovalStatus,
                    ValidityDate = employeeDocument.ValidityDate,
                    InsertDate = DateTime.Now
                });
            });
            // The caller gets an empty string whenever the write returns without throwing.
            return string.Empty;
        }

        // The employee of the signed-in HR user (LogonDetail).
        private static int SignedInEmployeeId(NHibernate.ISession s)
        {
            // The current logon's user info wins when it is an IUserInfo with an employee id.
            // Otherwise the HR user row with the logon's UserId is read, and 0 is returned when
            // neither gives an id.
            var user = LogonDetail.Current.UserInfo as IUserInfo;
            if (user != null && user.EmployeeId.HasValue) return user.EmployeeId.Value;
            var hrUser = s.Get<HRUserBaseEntity>(LogonDetail.Current.UserId);
            return hrUser != null && hrUser.EmployeeId.HasValue ? hrUser.EmployeeId.Value : 0;
        }
    }
}
