using Dorlevel.Common.Setup.Burn;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public partial class FinishPage
    {
        public FinishPage(FinishPageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
