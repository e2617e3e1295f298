namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IDocumentGroupBusiness
    {
        object GetDocumentGroup();
    }
}
