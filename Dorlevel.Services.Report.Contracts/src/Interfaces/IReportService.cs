/*
 * Declares the WCF contract of the report service; every method is an OperationContract, so
 * parameter and result types must stay serialisable, and renaming one changes what clients call.
 */
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Services.Document.Contracts.ServiceResults;
using Dorlevel.Services.Report.Contracts.DTOs;
using Dorlevel.Services.Report.Contracts.ServiceRequests;
using Dorlevel.Services.Report.Contracts.ServiceResults;

namespace Dorlevel.Services.Report.Contracts.Interfaces
{
    /// <summary>The report service: runs stored reports, imports and exports them, lists them and signs users in through SSO.</summary>
    [ServiceContract]
    public interface IReportService
    {
        /// <summary>
        /// ExecuteReport, ExportReport and GetReportResult all answer with
        /// ReportServiceOutputResult, while ImportReport returns only the base NServiceCallResult
        /// status.
        /// </summary>
        [OperationContract]
        ReportServiceOutputResult ExecuteReport(NReportRenderParameters reportParameters);

        [OperationContract]
        NServiceCallResult ImportReport(byte[] reportInfoFile);

        [OperationContract]
        ReportServiceOutputResult ExportReport(int reportID);

        [OperationContract]
        ReportServiceOutputResult GetReportResult(int outputId);

        [OperationContract]
        ReportServiceReportsResult GetAllReportList();

        /// <summary>
        /// Takes the user id as a string, unlike the int ids of the report operations.
        /// </summary>
        [OperationContract]
        ReportServiceReportsResult GetReportList(string userId);

        /// <summary>
        /// Takes a report id and returns its file bytes wrapped in ReportServiceReportFileResult.
        /// </summary>
        [OperationContract]
        ReportServiceReportFileResult GetReportNrlFile(int reportId);

        [OperationContract]
        ReportServiceUserResult GetUser(string id);

        [OperationContract]
        ReportServiceUserResult VerifyUser(string userName, string password);

        [OperationContract]
        ReportServiceParametersResult GetReportParameters(ReportServiceParametersRequest parameterRequest);
    }
}
