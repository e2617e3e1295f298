/*
 * Describes a work experience type with both an integer Id and a string Code, plus a name and a
 * description.
 */
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class WorkExperienceTypeDTO : IHRDTO
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
