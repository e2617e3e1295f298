/*
 * Business contract for CertificateDTO records keyed by int, adding a certificate condition select
 * list that takes no arguments.
 */
using Dorlevel.HR.DTO.General;
using System.Collections.Generic;
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Education;

namespace Dorlevel.HR.Business.Interfaces.School
{
    public interface ICertificateBusiness : IBaseBusiness<CertificateDTO, int>
    {
        List<SelectListItemDto> GetCertificateConditionList();
    }
}
