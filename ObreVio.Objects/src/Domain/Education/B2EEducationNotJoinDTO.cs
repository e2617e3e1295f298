/*
 * Carries the reason given for not joining an education, keyed by a string Id.
 */
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class B2EEducationNotJoinDTO : IHRDTO
    {
        public string Id { get; set; }

        [LDisplay("NotJoinReason")]
        public string Reason { get; set; }
    }
}
