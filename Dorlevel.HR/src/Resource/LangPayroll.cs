/*
 * Adds a single non-menu key, PLL_0001, to partial LangPayroll.
 */
namespace Dorlevel.HR.Resource
{
    public static partial class LangPayroll
    {
        public const string PLL_0001 = "LangPayroll.PLL_0001";
    }
}
