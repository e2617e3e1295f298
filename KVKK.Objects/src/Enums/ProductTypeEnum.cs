/*
 * Product kinds with display texts for GetDescription. The two payroll-integrated members (4 and
 * 5) carry IgnoreForSelectList, which GetAttribute<IgnoreForSelectListAttribute>() can detect.
 */
using KVKK.Objects.Attributes;
using System.ComponentModel;

namespace KVKK.Objects.Enums
{
    public enum ProductTypeEnum
    {
        [Description("Dorlevel Personel")]
        DorlevelPayroll = 0,

        [Description("Bordro Plus")]
        BP = 1,

        [Description("DorlevelHR")]
        DorlevelHR = 2,

        [Description("TigerHR")]
        TigerHR = 3,

        [Description("DorlevelHR Bordro Entegreli")]
        [IgnoreForSelectList]
        DorlevelHRWithPayroll = 4,

        [Description("TigerHR Bordro Entegreli")]
        [IgnoreForSelectList]
        TigerHRWithPayroll = 5
    }
}
