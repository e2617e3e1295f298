/*
 * Kinds of lookup sender, with implicit values 0 to 2.
 */
namespace KVKK.Objects.Enums
{
    public enum LookupSenderTypeEnum
    {
        PersonalDataManagement,
        Anonymization,
        SpecialDataManagement
    }
}
