using System.Runtime.Serialization;

namespace Dorlevel.Services.Report.Contracts.ServiceRequests
{
    /// <summary>Asks for the parameters of a report: of the RDL source given, else of the stored report.</summary>
    [DataContract]
    public class ReportServiceParametersRequest
    {
        [DataMember] public int ReportId { get; set; }
        [DataMember] public string RdlSource { get; set; }
        [DataMember] public string ExecuterType { get; set; }
    }
}
