using System.Collections.Generic;

namespace Dorlevel.Common.Setup.Contracts
{
    /// <summary>A node of the feature tree: a package or a feature, with its children.</summary>
    public interface IInstallItem
    {
        string DisplayName { get; }
        InstallState RequestState { get; set; }
        bool Required { get; }
        bool VisibleToUser { get; }
        IEnumerable<IInstallItem> SubItems { get; }
    }

    public abstract class InstallItem : IInstallItem
    {
        private readonly List<IInstallItem> _subItems = new List<IInstallItem>();

        protected InstallItem()
        {
            VisibleToUser = true;
        }

        public string Id { get; set; }
        public string DisplayName { get; set; }
        public InstallState RequestState { get; set; }
        public bool Required { get; set; }
        public bool VisibleToUser { get; set; }

        public IEnumerable<IInstallItem> SubItems
        {
            get { return _subItems; }
        }

        public void AddSubItem(IInstallItem item)
        {
            _subItems.Add(item);
        }
    }

    /// <summary>A package of the bundle; InstalledInsystem when detection found it present.</summary>
    public class PackageItem : InstallItem
    {
        public bool InstalledInsystem { get; set; }
    }

    /// <summary>An MSI feature of a package; a blank ParentId puts it right under its package.</summary>
    public class FeatureItem : InstallItem
    {
        public string PackageId { get; set; }
        public string ParentId { get; set; }
        public string Description { get; set; }
        public int Size { get; set; }
    }
}
