/*
 * Defines two report result types that extend the base service call result.
 * ReportServiceOutputResult carries the produced bytes with a nullable output id, a report name
 * and a file extension; ReportServiceResult carries a non-nullable output id, a report name and a
 * download page string. Both report Succeed with an empty message from every constructor except
 * the one taking a status and message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class ReportServiceOutputResult : NServiceCallResult
    {
        byte[] reportOutput;
        /// <summary>
        /// Nullable, so an output can be returned without an id; the four-argument constructor
        /// passes its outputId through unchanged.
        /// </summary>
        int? reportOutputID;
        string fileExtension;
        string reportName;

        [DataMember]
        public byte[] ReportOutput
        {
            get { return reportOutput; }
            set { reportOutput = value; }
        }

        [DataMember]
        public int? ReportOutputID
        {
            get { return reportOutputID; }
            set { reportOutputID = value; }
        }

        [DataMember]
        public string FileExtension
        {
            get { return fileExtension; }
            set { fileExtension = value; }
        }

        [DataMember]
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        public ReportServiceOutputResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        /// <summary>
        /// The parameter order differs from the property order: reportName comes third and
        /// reportExtension fourth, landing in ReportName and FileExtension.
        /// </summary>
        public ReportServiceOutputResult(byte[] output, int? outputId, string reportName, string reportExtension)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            ReportOutput = output;
            ReportName = reportName;
            FileExtension = reportExtension;
            ReportOutputID = outputId;
        }

        /// <summary>
        /// Leaves all four report fields at their defaults, so ReportOutputID is null here.
        /// </summary>
        public ReportServiceOutputResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }

    [DataContract]
    public class ReportServiceResult : NServiceCallResult
    {
        /// <summary>
        /// Not nullable, so the empty and status constructors leave it at 0 rather than absent.
        /// </summary>
        int reportOutputID;
        string reportName;
        string ajmDownloadPage;

        [DataMember]
        public int ReportOutputID
        {
            get { return reportOutputID; }
            set { reportOutputID = value; }
        }

        [DataMember]
        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        [DataMember]
        public string AJMDownloadPage
        {
            get { return ajmDownloadPage; }
            set { ajmDownloadPage = value; }
        }

        public ReportServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public ReportServiceResult(int outputID, string reportName, string ajmDownloadPg)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            ReportOutputID = outputID;
            ReportName = reportName;
            AJMDownloadPage = ajmDownloadPg;
        }

        public ReportServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
