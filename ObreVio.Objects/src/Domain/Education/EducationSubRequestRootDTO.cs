/*
 * Bundles the organisation filter, the request being entered and a list of
 * EmployeeDepartmentPositionDTO rows.
 */
using ObreVio.Objects.Domain.Employee;
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationSubRequestRootDTO : IHRDTO
    {
        public EducationSubRequestFilterDTO EducationSubRequestFilter { get; set; }
        public EducationSubRequestDTO EducationSubRequest { get; set; }
        public IList<EmployeeDepartmentPositionDTO> EmployeeDepartmentPosition { get; set; }
    }
}
