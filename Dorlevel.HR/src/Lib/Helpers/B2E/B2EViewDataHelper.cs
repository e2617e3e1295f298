using System;

namespace Dorlevel.HR.Lib.Helpers.B2E
{
    public static class B2EViewDataHelper
    {
        public static bool HasVisibleTabs(object performance) { throw new System.NotImplementedException(); }
    }
}
