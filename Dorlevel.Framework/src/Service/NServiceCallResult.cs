using System.Runtime.Serialization;

namespace Dorlevel.Framework.Service
{
    /// <summary>Outcome of a service call. The parts name success Succeed or Success, so both stand.</summary>
    [DataContract]
    public enum NServiceCallStatus
    {
        [EnumMember] Succeed = 0,
        Success = Succeed,
        [EnumMember] Fail = 1
    }

    /// <summary>Base of the services' results: a status and a message (the error text on failure).</summary>
    [DataContract]
    public class NServiceCallResult
    {
        public NServiceCallResult(NServiceCallStatus status, string message)
        {
            Status = status;
            Message = message;
        }

        [DataMember] public NServiceCallStatus Status { get; set; }
        [DataMember] public string Message { get; set; }
    }
}
