/*
 * Links an employee record to a stored document. The approval status is kept as an integer and
 * exposed both as an enum and as translated display text.
 */
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Attributes;
using System;
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeDocumentDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 Id { get; set; }

        public Int32 DocumentId { get; set; }

        public DocumentDTO Document { get; set; }

        public virtual Int32 InternalApprovalStatus { get; set; }

        public virtual DocumentApprovalStatusEnum ApprovalStatus
        {
            // Enum.ToObject does not check that the integer names a defined member, so an unknown
            // value gives an enum carrying that number instead of an exception.
            get { return (DocumentApprovalStatusEnum)Enum.ToObject(typeof(DocumentApprovalStatusEnum), InternalApprovalStatus); }
            set { InternalApprovalStatus = (Int32)value; }
        }

        public virtual String ApprovalStatusDisplay
        {
            get
            {
                try
                {
                    // ApprovalStatus.ToString() gives the member name, or the digits for an
                    // undefined value, and that text is the translation key; if Translate throws,
                    // the key "Waiting" is translated instead.
                    return LLanguageResource.Translate(ApprovalStatus.ToString());
                }
                catch
                {
                    return LLanguageResource.Translate("Waiting");
                }
            }
        }

        public virtual Int32 IncKeyNo { get; set; }

        /// <summary>
        /// The LEncryption attribute names DocumentId, and that attribute decides how this string
        /// is filled.
        /// </summary>
        [LEncryption("DocumentId")]
        public string EncryptedDocumentId { get; set; }

        public Nullable<DateTime> ValidityDate { get; set; }
        #endregion
    }
}
