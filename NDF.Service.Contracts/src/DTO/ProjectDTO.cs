/*
 * Project contract with identity and naming fields, a template type, an active flag, the project's
 * menu tree and its list of page strings. SaveMenuListRequest sends an array of these.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NDF.Service.Contracts.Types.Enums;

namespace NDF.Service.Contracts.DTO
{
    [System.Serializable]
    [XmlRoot("projectDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "projectDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public sealed class ProjectDTO
    {
        [DataMember(Name = "id")]
        [XmlElement("id")]
        public int Id { get; set; }

        [DataMember(Name = "projectName")]
        [XmlElement("projectName")]
        public string ProjectName { get; set; }

        [DataMember(Name = "displayName")]
        [XmlElement("displayName")]
        public string DisplayName { get; set; }

        [DataMember(Name = "projectCode")]
        [XmlElement("projectCode")]
        public string ProjectCode { get; set; }

        /// <summary>
        /// ProjectType is an NDFTemplateType enum value, which both serializers write by member
        /// name.
        /// </summary>
        [DataMember(Name = "projectType")]
        [XmlElement("projectType")]
        public NDFTemplateType ProjectType { get; set; }

        [DataMember(Name = "isActive")]
        [XmlElement("isActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Menu is typed by the base MenuItemDTO, whose KnownType and XmlInclude markers let
        /// folders and pages keep their subtype. Neither Menu nor Pages has a default, so both stay
        /// null unless assigned.
        /// </summary>
        [DataMember(Name = "menu")]
        [XmlElement("menu")]
        public List<MenuItemDTO> Menu { get; set; }

        [DataMember(Name = "pages")]
        [XmlElement("pages")]
        public List<string> Pages { get; set; }
    }
}
