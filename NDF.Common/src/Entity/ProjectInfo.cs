using NDF.Service.Contracts.Types.Enums;

namespace NDF.Entity
{
    /// <summary>An NDF project as its package describes it (_NDF\package.xml).</summary>
    public class ProjectInfo
    {
        public string Guid { get; set; }

        public string ProjectName { get; set; }

        public NDFTemplateType TemplateType { get; set; }

        public bool Enable32bit { get; set; }
    }
}
