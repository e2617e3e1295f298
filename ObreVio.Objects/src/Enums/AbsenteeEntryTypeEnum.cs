using System.Resources;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// İzin Entry Tip numaraları
    /// </summary>
    public enum AbsenteeEntryTypeEnum
    {
        /// <summary>
        /// The numbering starts at 1, so 0 is not a valid entry type.
        /// </summary>
        Planned = 1,
        Requested = 2,
        Realized = 3
    }
}
