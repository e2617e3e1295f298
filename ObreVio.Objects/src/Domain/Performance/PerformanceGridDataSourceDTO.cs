/*
 * Names which tab and role a grid data request is for.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceGridDataSourceDTO : IHRDTO
    {
        public PerformanceTabEnum PerformanceTab { get; set; }
        public PerformanceRoleEnum PerformanceRole { get; set; }

        /// <summary>
        /// With no arguments, both enums keep their zero value until set.
        /// </summary>
        public PerformanceGridDataSourceDTO()
        {
        }

        public PerformanceGridDataSourceDTO(PerformanceTabEnum performanceTab, PerformanceRoleEnum performanceRole)
        {
            PerformanceTab = performanceTab;
            PerformanceRole = performanceRole;
        }
    }
}
