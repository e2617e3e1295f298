/*
 * Three business classes over the shared base: one picks the recruitment template valid today, and
 * the others list document groups and turn integration settings into code-and-name choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.Business.Interfaces.Integration;
using Dorlevel.HR.DTO.General;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.Base;

namespace Dorlevel.HR.Business.Common
{
    public class RecruitmentTemplateBusiness : BaseBusiness<PerRequestTemplateDTO, int>, IRecruitmentTemplateBusiness
    {
        public RecruitmentTemplateBusiness() : base("Id") { }

        /// <summary>The latest-starting template among those the filter keeps that is valid today, or null.</summary>
        public PerRequestTemplateDTO GetValidTemplateIfExist(FilterDTO filter)
        {
            var today = DateTime.Today;
            // A template is valid today when its begin date is empty or not after today, and its
            // end date is empty or not before today.
            var valid = Restrictions.And(
                Restrictions.Or(Restrictions.IsNull("BeginDate"), Restrictions.Le("BeginDate", today)),
                Restrictions.Or(Restrictions.IsNull("EndDate"), Restrictions.Ge("EndDate", today)));
            // Only the criteria and descriptor of the caller's filter are carried over; a null
            // filter yields an empty one.
            var query = new FilterDTO { Criteria = filter == null ? null : filter.Criteria, FilterDescriptor = filter == null ? null : filter.FilterDescriptor };
            // An empty begin date sorts as DateTime.MinValue, so among the returned items such
            // templates come last; no items gives null.
            return GetPageOf(query, valid).Items.OrderByDescending(t => t.BeginDate ?? DateTime.MinValue).FirstOrDefault();
        }
    }

    public class DocumentGroupBusiness : BaseBusiness<DocumentGroupDTO, long>, IDocumentGroupBusiness
    {
        public DocumentGroupBusiness() : base("Id") { }

        public List<DocumentGroupDTO> GetDocumentGroup()
        {
            return Find(null).ToList();
        }
    }

    public class IntegrationSettingsBusiness : BaseBusiness<IntegrationSettingsDTO, string>, IIntegrationSettingsBusiness
    {
        public List<SelectListItemDto> GetSelectList()
        {
            // Code becomes the choice value and Name its text.
            return Find(null).Select(s => new SelectListItemDto(s.Code, s.Name)).ToList();
        }
    }
}
