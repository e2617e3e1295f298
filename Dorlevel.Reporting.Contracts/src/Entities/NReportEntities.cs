using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Reporting.Contracts.Entities
{
    /// <summary>A stored report: its name, description and .nrl file (the report definition with its users).</summary>
    public class NReportInfo
    {
        public virtual int? Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual byte[] ByteSource { get; set; }
        public virtual DateTime? CreateDate { get; set; }
    }

    /// <summary>An SSO user allowed to run a report.</summary>
    public class NReportUser
    {
        public virtual int? Id { get; set; }
        public virtual int ReportId { get; set; }
        public virtual int UserId { get; set; }
    }

    /// <summary>One produced output of a report, kept so that it can be fetched again by its id.</summary>
    public class NReportOutput
    {
        public virtual int? Id { get; set; }
        public virtual int? ReportId { get; set; }
        public virtual string ReportName { get; set; }
        public virtual string FileExtension { get; set; }
        public virtual byte[] Data { get; set; }
        public virtual DateTime? CreateDate { get; set; }
    }

    /// <summary>What the report engine is asked to run: the report, the user, the output format and the parameter values by name.</summary>
    public class AjmExecArgs
    {
        public AjmExecArgs()
        {
            Parameters = new Dictionary<string, string>();
        }

        public int ReportId { get; set; }
        public string UserId { get; set; }
        public string OutputFormat { get; set; }
        public Dictionary<string, string> Parameters { get; set; }
    }

    /// <summary>A parameter that a report definition declares.</summary>
    [DataContract]
    public class NReportParameter
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DataType { get; set; }
        [DataMember] public string Prompt { get; set; }
        [DataMember] public string DefaultValue { get; set; }
        [DataMember] public bool Nullable { get; set; }
        [DataMember] public bool AllowBlank { get; set; }
    }
}
