/*
 * Employee activity filter. GetDescription returns each member's Description text, and All (2) is
 * a third value beside the two states.
 */
using System.ComponentModel;

namespace KVKK.Objects.Enums
{
    public enum EmployeeActiveStatusEnum
    {
        [Description("Hayır")]
        NotActive = 0,

        [Description("Evet")]
        Active = 1,

        [Description("Tümü")]
        All = 2
    }
}
