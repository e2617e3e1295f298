/*
 * Records one work experience entry on a request form: its type as both a code and a nested
 * object, a description and an optional year.
 */
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class WorkExperienceDTO : IHRDTO
    {
        public int Id { get; set; }

        public WorkExperienceTypeDTO Type { get; set; }

        public int TypeCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an entry may have no year.
        /// </summary>
        public int? Year { get; set; }

        public int PerRequestFormId { get; set; }
        
    }
}
