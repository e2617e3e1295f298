/*
 * Code-behind for the feature selection page, which makes the given view model its data context.
 */
using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public partial class FeatureSelectionPage
    {
        public FeatureSelectionPage(FeatureSelectionViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
