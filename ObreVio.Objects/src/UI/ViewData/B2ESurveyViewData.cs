/*
 * Carries a single widget visibility flag on top of the empty base.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class B2ESurveyViewData : B2EViewDataBase
    {
		public bool WidgetVisible { get; set; }
    }
}
