/*
 * Carries a request to add an employee document through the approval flow, with the file details,
 * storage type and document date. Its ProcessDescription fills a translated template with the date
 * and the file name.
 */
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Resources;
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    public class DocumentRequestDTO : IApprovalProcessObject
    {
        public virtual int IncKeyNo { get; set; }
        public virtual int DocumentId { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual string DemandantName { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime? DocumentDate { get; set; }
        public virtual int? DocumentGroupId { get; set; }
        public virtual string FileName { get; set; }
        public virtual byte InternalStorageType { get; set; }
        public virtual DocStorageTypeEnum StorageType { get; set; }
        public string ProcessDescription
        {
            // The DocumentProcessDescriptionForDocumentAdd template receives the short date as {0}
            // and the file name as {1}. A missing date or file name is passed as an empty string
            // instead of null.
            get { return string.Format(LLanguageResource.Translate("DocumentProcessDescriptionForDocumentAdd"), DocumentDate.HasValue ? DocumentDate.Value.ToShortDateString() : string.Empty, FileName != null ? FileName : string.Empty); }
        }
    }
}
