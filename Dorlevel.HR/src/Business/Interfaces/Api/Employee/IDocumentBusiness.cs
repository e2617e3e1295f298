/*
 * Employee documents: a paged list for one employee shaped by a FilterDTO, and adding a document,
 * which returns an untyped result.
 */
using System.Collections.Generic;
using ObreVio.Objects.UI;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Api.Employee
{
    public interface IDocumentBusiness
    {
        IPagedResult<EmployeeDocumentDTO> GetDocumentList(int employeeId, FilterDTO filter);
        object AddEmployeeDocument(EmployeeDocumentDTO employeeDocument);
    }
}
