/*
 * Plan states with implicit values 0, 1 and 2: planned, requested and used.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum AbsenteePlanStateEnum
    {
        Planned,

        Requested,

        Used
    }
}
