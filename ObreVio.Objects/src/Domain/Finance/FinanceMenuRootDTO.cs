/*
 * Holds the index of the selected tab for a finance menu.
 */
namespace ObreVio.Objects.Domain.Finance
{
    public class FinanceMenuRootDTO : IHRDTO
    {
        #region " PROPERTIES "
        public int SelectedTabIndex { get; set; }
        #endregion
    }
}
