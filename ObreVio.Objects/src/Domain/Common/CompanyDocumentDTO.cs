/*
 * Links a company document record to its stored document. IsGeneral reports, as translated text,
 * whether the document is common to companies or specific to one.
 */
using System;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class CompanyDocumentDTO : IHRDTO
    {
        /// <summary>
        /// New instances start as CompanyDocument, so the nullable type is not null unless a caller
        /// clears it.
        /// </summary>
        public CompanyDocumentDTO()
        {
            CompanyDocumentType = CompanyDocumentTypeEnum.CompanyDocument;
        }

        public virtual int Code { get; set; }

        public int Id { get; set; }

        public int DocumentId { get; set; }

        public global::ObreVio.Objects.Domain.Base.DocumentDTO Document { get; set; }
        public virtual CompanyDocumentTypeEnum? CompanyDocumentType { get; set; }

        public virtual string IsGeneral
        {
            get
            {
                // An Id of -1 selects the common-to-companies label. Any other Id, including 0,
                // selects the company-specific label.
                if (Id == -1)
                    return LLanguageResource.Translate("CommonOnCompanies");
                else
                    return LLanguageResource.Translate("CompanySpecific");
            }
        }
    }
}
