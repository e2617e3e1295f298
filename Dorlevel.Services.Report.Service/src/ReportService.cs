/*
 * Implements the IReportService WCF contract as a thin pass-through: each operation forwards its
 * arguments to ReportApplication, UserManager or NReportDocumentRender and returns their result
 * object unchanged. The class holds no fields, so any state lives in those business classes.
 */
using Dorlevel.Services.Report.Business.Managers;
using Dorlevel.Services.Report.Business.Report;
using Dorlevel.Services.Report.Contracts.DTOs;
using Dorlevel.Services.Report.Contracts.Interfaces;
using Dorlevel.Services.Report.Contracts.ServiceRequests;
using Dorlevel.Services.Report.Contracts.ServiceResults;
using Dorlevel.Framework.Service;
using fyiReporting.RdlEngine;

namespace Dorlevel.Services.Report.Service
{
    public class ReportService : IReportService
    {
        public ReportServiceOutputResult ExecuteReport(NReportRenderParameters reportParameters)
        {
            return ReportApplication.RenderReport(reportParameters);
        }

        public NServiceCallResult ImportReport(byte[] reportInfoFile)
        {
            return ReportApplication.ImportReport(reportInfoFile);
        }

        public ReportServiceOutputResult ExportReport(int reportID)
        {
            return ReportApplication.ExportReport(reportID);
        }

        public ReportServiceOutputResult GetReportResult(int outputId)
        {
            return ReportApplication.GetReportResult(outputId);
        }

        public ReportServiceReportsResult GetAllReportList()
        {
            return ReportApplication.GetAllReportList();
        }

        public ReportServiceReportsResult GetReportList(string userId)
        {
            return ReportApplication.GetReportList(userId);
        }

        public ReportServiceReportFileResult GetReportNrlFile(int reportId)
        {
            return ReportApplication.GetReportNrlFile(reportId);
        }

        public ReportServiceUserResult GetUser(string id)
        {
            return UserManager.GetUser(id);
        }

        /// <summary>
        /// The result from UserManager is returned as is; the credential check itself happens
        /// there.
        /// </summary>
        public ReportServiceUserResult VerifyUser(string userName, string password)
        {
            var ch = UserManager.VerifyUser(userName, password);
            return ch;
        }

        /// <summary>
        /// Unpacks the request into report id, RDL source and executer type, then wraps the
        /// returned parameters in a new result. A null request throws NullReferenceException here,
        /// before any rendering call.
        /// </summary>
        public ReportServiceParametersResult GetReportParameters(ReportServiceParametersRequest parameterRequest)
        {
            return new ReportServiceParametersResult(
                NReportDocumentRender.GetParameters(parameterRequest.ReportId, parameterRequest.RdlSource, parameterRequest.ExecuterType)
                );
        }
    }
}
