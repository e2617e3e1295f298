/*
 * Menu tree contracts. MenuItemDTO carries a display name, description, id and order, and has two
 * subtypes: MenuFolderDTO nests further items, and MenuPageDTO points at a page. The KnownType and
 * XmlInclude attributes on the base let a list typed as MenuItemDTO carry folders and pages
 * through either serializer with their subtype kept. Url builds a page link by appending a query
 * string made from the given parameters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Dorlevel.Framework.Utils.Extensions;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [DataContract(Name = "menuItemDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("menuItemDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [KnownType(typeof(MenuFolderDTO))]
    [KnownType(typeof(MenuPageDTO))]
    [XmlInclude(typeof (MenuFolderDTO))]
    [XmlInclude(typeof (MenuPageDTO))]
    public class MenuItemDTO
    {
        [XmlElement("displayName")]
        [DataMember(Name = "displayName")]
        public string DisplayName
        {
            get;
            set;
        }

        [XmlElement("description")]
        [DataMember(Name = "description")]
        public string Description
        {
            get;
            set;
        }

        [XmlElement("id")]
        [DataMember(Name = "id")]
        public int? Id
        {
            get;
            set;
        }

        /// <summary>
        /// Order is a nullable byte, so when set it ranges from 0 to 255.
        /// </summary>
        [DataMember(Name = "order")]
        [XmlElement("order")]
        public byte? Order
        {
            get;
            set;
        }
    }

    [DataContract(Name = "menuFolderDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("menuFolderDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class MenuFolderDTO : MenuItemDTO
    {
        /// <summary>
        /// SubItems stays null unless assigned; its entries may themselves be folders, so the menu
        /// forms a tree.
        /// </summary>
        [DataMember(Name = "subItems")]
        [XmlElement("subItems")]
        public System.Collections.Generic.List<MenuItemDTO> SubItems
        {
            get;
            set;
        }
    }

    [DataContract(Name = "menuPageDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("menuPageDTO", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class MenuPageDTO : MenuItemDTO
    {
        [DataMember(Name = "url")]
        [XmlElement("url")]
        public string RawUrl
        {
            get;
            set;
        }

        [DataMember(Name = "root")]
        [XmlElement("root")]
        public string Root
        {
            get;
            set;
        }

        /// <summary>
        /// Appends the parameters as key=value pairs joined by ampersands. For example, RawUrl
        /// "page.aspx" with {a: "1", b: "2"} yields "page.aspx?a=1&amp;b=2", and the pair order
        /// follows the dictionary's enumeration.
        /// </summary>
        public string Url(System.Collections.Generic.IDictionary<string, string> urlParameters)
        {
            // A missing RawUrl, a missing map or an empty map returns RawUrl as is, so no bare
            // question mark is ever added.
            if(this.RawUrl.NotAssigned() || urlParameters.NotAssigned() || urlParameters.Count == 0)
                return RawUrl;

            // Keys and values are inserted verbatim, without URL encoding.
            return string.Format("{0}?{1}", RawUrl,
                                 string.Join("&", urlParameters.Select(p => string.Format("{0}={1}", p.Key, p.Value)).ToArray()));
        }
    }
}
