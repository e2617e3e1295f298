/*
 * Business contract for DocumentGroupDTO records keyed by long, adding GetDocumentGroup, which
 * returns a plain list.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Base;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IDocumentGroupBusiness : IBaseBusiness<DocumentGroupDTO, long>
    {
        List<DocumentGroupDTO> GetDocumentGroup();
    }
}
