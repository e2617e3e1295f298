/*
 * Company documents: the list of document groups, the list of documents, and one document by id.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.CompanyDocument
{
    public interface ICompanyDocumentBusiness
    {
        object GetDocumentGroupList();
        object GetCompanyDocumentList();
        object GetCompanyDocument(int documentId);
    }
}
