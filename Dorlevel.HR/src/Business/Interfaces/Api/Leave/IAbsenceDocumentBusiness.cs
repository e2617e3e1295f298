/*
 * Documents attached to an absence: add one, list those of an absence id as a plain List rather
 * than a paged result, delete by id, and produce an absence document form for a given
 * ReportContentTypeEnum.
 */
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Interfaces.Api.Leave
{
    public interface IAbsenceDocumentBusiness
    {
        object AddAbsenceDocument(AbsenteeDocumentDTO absenteeDocument);
        List<AbsenteeDocumentDTO> GetAbsenceDocumentList(int absenceId);
        void Delete(int id);
        object GetAbsenceDocumentForm(int absenceId, ReportContentTypeEnum contentType);
    }
}
