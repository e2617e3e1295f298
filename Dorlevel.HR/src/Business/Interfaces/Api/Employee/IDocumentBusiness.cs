using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Api.Employee
{
    public interface IDocumentBusiness
    {
        object GetDocumentList(object employeeId, FilterDTO filter);
        object AddEmployeeDocument(EmployeeDocumentDTO employeeDocument);
    }
}
