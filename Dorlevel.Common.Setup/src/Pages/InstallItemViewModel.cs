/*
 * View model for one package or feature in a selectable tree wrapping an IInstallItem. The
 * constructor builds the child items recursively. A parent's check state is derived from its
 * children on every read. Setting IsChecked pushes the value down the subtree, writing
 * RequestState on the underlying items. Afterwards, change notifications climb the parent chain so
 * ancestor check boxes refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class InstallItemViewModel : WizardViewModelBase
    {
        private ObservableCollection<InstallItemViewModel> _features;
        private string _title;
        private bool _enabled;
        private IInstallItem _installItem;
        private InstallItemViewModel _parentItem;
        private bool? _selected;

        public string Title { get { return _installItem.DisplayName; } }

        public bool? Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public bool? IsChecked
        {
            get { return IsItemChecked(this); }
            set
            {
                //singular install item must be checked
                if (_installItem.Required && value.HasValue && !value.Value)
                {
                    // A required parent being unchecked becomes indeterminate instead: SetChecked
                    // then keeps it selected and Local while its optional children are set Absent.
                    if (Features.Count > 0)
                    {
                        Selected = null;
                    }
                    else
                    {
                        // A required leaf refuses the change with a warning and returns before any
                        // state or notification changes.
                        MessageBox.Show(String.Format("Bu {0} kurulması zorunludur", _installItem is PackageItem ? "paketin" : "özelliğin"), "Kurulum",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                else
                {
                    Selected = value;
                }

                // A leaf cannot stay indeterminate: setting a leaf to null ends with Selected true
                // and RequestState Local.
                if (!Selected.HasValue && Features.Count == 0)
                {
                    Selected = true;
                }
                SetChecked(this, Selected);
                RaisePropertyChanged(() => IsChecked);
            }
        }

        public ObservableCollection<InstallItemViewModel> Features
        {
            get { return _features; }
            set
            {
                _features = value;
                RaisePropertyChanged(() => Features);
            }
        }

        internal InstallState RequestState
        {
            get { return _installItem.RequestState; }
            set { _installItem.RequestState = value; }
        }

        /// <summary>
        /// Hidden items stay in the tree and still count toward their parent's derived check state.
        /// </summary>
        public Visibility ItemVisibility
        {
            get
            {
                if (RequestState == InstallState.NotAvailable || !_installItem.VisibleToUser)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public bool IsRequired
        {
            get { return _installItem.Required; }
        }

        public InstallItemViewModel(NBootstrapperApplication boostrapper, IInstallItem installItem, InstallItemViewModel parent) : base(boostrapper)
        {
            _installItem = installItem;
            _parentItem = parent;
            // Sub-items whose request state is NotAvailable are left out entirely, and each child
            // keeps this item as its parent for notifications.
            Features = new ObservableCollection<InstallItemViewModel>(_installItem.SubItems.Where(f => f.RequestState != InstallState.NotAvailable).Select(f => new InstallItemViewModel(boostrapper, f, this)));
            // Required items start selected; optional ones start selected only if their request
            // state is Installed.
            if (installItem.Required)
            {
                Selected = true;
            }
            else
            {
                Selected = installItem.RequestState == InstallState.Installed;
            }
        }

        /// <summary>
        /// Leaves report their own state, and required leaves always report true. A parent is true
        /// when every child is true, and null when children differ or any child is null. When every
        /// child is false, the parent is false only if its own Selected is false, and null
        /// otherwise. Example: children true then false give null at the second child.
        /// </summary>
        private bool? IsItemChecked(InstallItemViewModel item)
        {
            if (item.Features.Count > 0)
            {
                var all = true;
                var none = true;
                foreach (var subItem in item.Features)
                {
                    var checkState = IsItemChecked(subItem);
                    if (checkState == null)
                        return null;
                    all &= checkState.Value;
                    none &= !checkState.Value;
                    // Stops early once both a true and a false child have been seen.
                    if (!all && !none)
                    {
                        return null;
                    }
                }
                if (!all && !none)
                {
                    return null;
                }
                else if (all)
                {
                    return true;
                }
                else
                {
                    // All children unchecked: a required parent, which SetChecked keeps Selected
                    // true, shows as indeterminate rather than unchecked.
                    return item.Selected.HasValue && !item.Selected.Value ? false : (bool?)null; 
                }
            }
            return item.IsRequired ? (bool?)true : item.Selected;
        }

        /// <summary>
        /// Applies a value to an item and, recursively, its subtree, skipping NotAvailable items.
        /// Required items stay selected and Local. An optional item becomes Absent only for an
        /// explicit false, and Local for true or null.
        /// </summary>
        private void SetChecked(InstallItemViewModel featureItem, bool? isChecked)
        {
            if (featureItem.RequestState == InstallState.NotAvailable)
            {
                return;
            }
            featureItem.Selected = featureItem.IsRequired ? true : isChecked;
            featureItem.RequestState = !featureItem.IsRequired && isChecked.HasValue && !isChecked.Value ? InstallState.Absent : InstallState.Local;
            foreach (var subItem in featureItem.Features)
            {
                // Children get only true or false: null is passed down as false, so an
                // indeterminate parent unchecks its optional children.
                SetChecked(subItem, (isChecked.HasValue && isChecked.Value));
            }
            // Runs for every item in the subtree, so ancestors are notified once per changed
            // descendant.
            featureItem.RaiseCheckedChanged();
        }

        /// <summary>
        /// Raises IsChecked here and on each ancestor up to the root, since parent states are
        /// derived from children.
        /// </summary>
        internal void RaiseCheckedChanged()
        {
            RaisePropertyChanged(() => IsChecked);
            if (_parentItem != null)
            {
                _parentItem.RaiseCheckedChanged();
            }
        }
    }
}
