/*
 * Common base for wizard page views: a plain UserControl marked as an IWizardPage.
 */
using System.Windows.Controls;
using Microsoft.Practices.Prism.ViewModel;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class WizardPageBase : UserControl, IWizardPage
    {
        public WizardPageBase()
        {
            
        }
    }
}
