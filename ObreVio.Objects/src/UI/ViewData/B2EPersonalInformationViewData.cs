/*
 * Adds a single flag for whether personal information can be edited.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class B2EPersonalInformationViewData : B2EViewDataBase
    {
		public bool IsPersonelInfoEditable { get; set; }
    }
}
