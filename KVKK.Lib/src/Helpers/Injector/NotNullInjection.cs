/*
 * Copies matched source properties onto the target but skips null values, so existing target
 * values are kept.
 */
using FastMember;

namespace KVKK.Lib.Helpers.Injector
{
    public class NotNullInjection : SmartConventionInjection
    {
        protected override void ExecuteMatch(SmartMatchInfo mi)
        {
            var v = GetValue(mi.SourceProp, mi.Source);
            if (v != null) SetValue(mi.TargetProp, mi.Target, v);
        }
    }
}
