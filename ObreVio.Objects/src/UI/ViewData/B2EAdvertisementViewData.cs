/*
 * Adds one widget visibility flag to the common view data base.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class B2EAdvertisementViewData : B2EViewDataBase
    {
		public bool WidgetVisible { get; set; }
    }
}
