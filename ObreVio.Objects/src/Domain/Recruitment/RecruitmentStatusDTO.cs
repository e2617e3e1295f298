using System;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personnel Request, Status DTO
    /// </summary>
    [Serializable]
    public class RecruitmentStatusDTO : IHRDTO
    {
        /// <summary>
        /// Code is a string, so it is compared as text.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
