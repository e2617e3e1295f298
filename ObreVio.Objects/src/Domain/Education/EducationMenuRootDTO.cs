/*
 * Holds which tab the education menu view has selected.
 */
namespace ObreVio.Objects.Domain.Education
{

    public class EducationMenuRootDTO : IHRDTO
    {
        public int SelectedTabIndex { get; set; }
    }
}
