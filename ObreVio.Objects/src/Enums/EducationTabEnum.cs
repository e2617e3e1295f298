/*
 * Education tab indexes 0 to 3, from own requests to education plans.
 */
namespace ObreVio.Objects.Enums
{
    public enum EducationTabEnum
    {

        MyEducationRequests = 0,

        MyEducations = 1,

        MyTeamEducationRequests = 2,

        EducationPlans = 3

    }
}
