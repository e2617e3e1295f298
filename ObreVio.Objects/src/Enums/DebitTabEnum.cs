/*
 * Debit tab indexes: Mine is 0 and MyTeam is 1.
 */
namespace ObreVio.Objects.Enums
{
    public enum DebitTabEnum
    {

        Mine = 0,

        MyTeam = 1

    }
}
