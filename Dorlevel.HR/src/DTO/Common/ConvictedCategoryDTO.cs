/*
 * A code-and-name pair for one convicted category.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Common
{
    public class ConvictedCategoryDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
