/*
 * Wraps report-service payloads in data contracts derived from NServiceCallResult; every
 * constructor here sets status Succeed with an empty message and stores the payload, so these
 * constructors only build successful results, and only DataMember properties travel to the client.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Reporting.Contracts.Entities;
using Dorlevel.Services.Report.Contracts.DTOs;

namespace Dorlevel.Services.Report.Contracts.ServiceResults
{
    [DataContract]
    public class ReportServiceReportsResult : NServiceCallResult
    {
        /// <summary>
        /// The array reference is stored as passed, with no null check, so a null list reaches the
        /// client as null.
        /// </summary>
        public ReportServiceReportsResult(NReportInfoDTO[] reports)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            Reports = reports;
        }

        [DataMember] public NReportInfoDTO[] Reports { get; set; }
    }

    [DataContract]
    public class ReportServiceReportFileResult : NServiceCallResult
    {
        public ReportServiceReportFileResult(byte[] reportFile)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            ReportFile = reportFile;
        }

        [DataMember] public byte[] ReportFile { get; set; }
    }

    [DataContract]
    public class ReportServiceUserResult : NServiceCallResult
    {
        public ReportServiceUserResult(NReportUserDTO user)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            User = user;
        }

        [DataMember] public NReportUserDTO User { get; set; }
    }

    [DataContract]
    public class ReportServiceParametersResult : NServiceCallResult
    {
        /// <summary>
        /// Parameters carries NReportParameter entities from the reporting contracts rather than a
        /// DTO, unlike the other results here.
        /// </summary>
        public ReportServiceParametersResult(List<NReportParameter> parameters)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            Parameters = parameters;
        }

        [DataMember] public List<NReportParameter> Parameters { get; set; }
    }
}
