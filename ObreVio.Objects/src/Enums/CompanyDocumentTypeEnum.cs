/*
 * Company document kinds numbered 1 to 3, two of which are photos.
 */
namespace ObreVio.Objects.Enums
{
    public enum CompanyDocumentTypeEnum
    {
        Company_B2E_Photo = 1,
        CompanyDocument = 2,
        Company_Recruit_Photo = 3,
    }
}
