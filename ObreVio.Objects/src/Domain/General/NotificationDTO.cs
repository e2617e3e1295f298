/*
 * Serializable message text with a type string; it does not implement IHRDTO.
 */
using System;

namespace ObreVio.Objects.Domain.General
{
    [Serializable]
    public class NotificationDTO
    {
        public string Message { get; set; }

        public string Type { get; set; }

    }
}
