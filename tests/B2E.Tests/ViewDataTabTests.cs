/*
 * Checks that the finance view data's default tab index is 0 when no tab has been made visible,
 * and that it becomes 1 once MyAdvanceRequestsTab is visible while tab 0 stays hidden.
 */
using ObreVio.Objects.UI.ViewData;
using Xunit;

namespace B2E.Tests
{
    public class ViewDataTabTests
    {
        [Fact]
        public void FinanceDefaultTab_IsFirstVisibleTab_ElsePayroll()
        {
            var data = new B2EFinanceViewData();
            data.InitTabsByIndex();
            Assert.Equal(0, data.GetDefaultTabIndex());

            data.MyAdvanceRequestsTab.Visible = true;
            Assert.Equal(1, data.GetDefaultTabIndex());
            Assert.False(data.IsTabVisible(0));
        }
    }
}
