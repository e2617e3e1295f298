/*
 * Education category with a string Code, which EducationDefinitionDTO holds as CategoryCode next
 * to the loaded Category; only Name carries an LDisplay key.
 */
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationCategoryDTO : IHRDTO
    {
        public virtual string Code { get; set; }
        [LDisplay("Category")]
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
    }
}
