/*
 * Organisation tab indexes: Chart is 0 and Recruitment is 1.
 */
namespace ObreVio.Objects.Enums
{
    public enum OrganisationTabEnum
    {
        Chart = 0,

        Recruitment = 1
    }
}
