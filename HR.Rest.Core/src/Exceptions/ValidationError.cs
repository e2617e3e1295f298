/*
 * Describes one validation failure as a Field name and a Message, sent inside
 * ApiError.ValidationErrors. The two-argument constructor takes the message before the field, and
 * the one-argument form leaves Field null.
 */
using System;

namespace HR.Rest.Core.Exceptions
{

    /// <summary>
    /// Modelstate'ten dönen validation hatalarını göstermek için
    /// </summary>
    [Serializable]
    public class ValidationError
    {
        public string Field { get; set; }

        public string Message { get; set; }

        public ValidationError()
        {
        }

        public ValidationError(string message)
        {
            Message = message;
        }

        public ValidationError(string message, string field)
        {
            Message = message;
            Field = field;
        }
    }
}
