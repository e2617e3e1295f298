/*
 * Department record with per-language names in Languages and a parent section given by
 * OrganizationalSectionCode and an optional OrgSectionDTO, plus status and entity fields.
 */
using ObreVio.Objects.Domain.Common;
using System;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgDepartmentDTO : IHRDTO
    {
        /// <summary>
        /// Null until assigned, since no constructor creates the list.
        /// </summary>
        public System.Collections.Generic.IList<MultiLanguageDTO> Languages { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        public string OrganizationalSectionCode { get; set; }
        public OrgSectionDTO OrganizationalSection { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
        public int Status { get; set; }

        public YesNoEnum? IsActive { get; set; }
        /// <summary>
        /// The same EntityId and NoAutoEntityId pair appears on the grade, region and position
        /// DTOs.
        /// </summary>
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }
    }
}
