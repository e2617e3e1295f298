using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Reporting.Contracts.Entities;

namespace Dorlevel.Services.Report.Contracts.DTOs
{
    /// <summary>A request to run a report: the report, the user, the output format (csv or html) and the parameter values by name.</summary>
    [DataContract]
    public class NReportRenderParameters
    {
        [DataMember] public int ReportId { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string OutputFormat { get; set; }
        [DataMember] public Dictionary<string, string> Parameters { get; set; }

        /// <summary>The arguments that the report engine runs the report with.</summary>
        public AjmExecArgs ToAjmExecArgs()
        {
            return new AjmExecArgs
            {
                ReportId = ReportId,
                UserId = UserId,
                OutputFormat = OutputFormat,
                Parameters = Parameters == null ? new Dictionary<string, string>() : new Dictionary<string, string>(Parameters)
            };
        }
    }

    [DataContract]
    public class NReportUserDTO
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public bool IsAdmin { get; set; }
    }

    [DataContract]
    public class NReportInfoDTO
    {
        [DataMember] public int ReportID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }
}
