using System.Collections.Generic;

namespace NDF.Client.Build.VS
{
    /// <summary>A project file, as the item tree of MsBuildHelper.GetItems starts from it.</summary>
    public class VsProject
    {
        public string FullName { get; private set; }

        public VsProject(string fullName)
        {
            this.FullName = fullName;
        }
    }

    /// <summary>A node of a project's item tree: FullName is its include path relative to the project.</summary>
    public abstract class VsItem
    {
        private readonly List<VsItem> _items = new List<VsItem>();

        public VsProject Project { get; private set; }

        public string FullName { get; private set; }

        public VsItem[] Items
        {
            get { return _items.ToArray(); }
        }

        protected VsItem(VsProject project, string fullName)
        {
            this.Project = project;
            this.FullName = fullName;
        }

        public void AddChild(VsItem item)
        {
            _items.Add(item);
        }
    }

    public class VsFile : VsItem
    {
        public VsFile(VsProject project, string fullName) : base(project, fullName)
        {
        }
    }

    public class VsFolder : VsItem
    {
        public VsFolder(VsProject project, string fullName) : base(project, fullName)
        {
        }
    }
}
