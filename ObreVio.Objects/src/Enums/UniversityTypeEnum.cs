/*
 * Each university type carries an LDisplay attribute; the member foundation is lowercase, while
 * its LDisplay string is Foundation.
 */
using ObreVio.Resources;

namespace ObreVio.Objects.Enums
{
   public enum UniversityTypeEnum
    {
        [LDisplay("Public")]
        Public = 1,
        [LDisplay("Foundation")]
        foundation = 2,
        [LDisplay("Private")]
        Private = 3,
        [LDisplay("Abroad")]
        Abroad = 4
    }
}
