/*
 * Exposes static entry points for rendering reports, importing and exporting report definitions,
 * reloading stored outputs and listing reports. Each method wraps one call into NReportRenderer,
 * NReportInfoHelper, BaseDAO or UserManager in the same try block. Any failure is logged through
 * EventLogManager and rethrown, so no method returns a failure status. Logging only records once
 * DbConfigurator.Configure has initialized the event log.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Framework.Service;
using Dorlevel.Services.Report.Business.Managers;
using Dorlevel.Services.Report.Contracts.DTOs;
using Dorlevel.Services.Report.Contracts.ServiceResults;
using Dorlevel.Framework.Utils.Extensions;
using fyiReporting.RdlEngine;
using Dorlevel.Reporting.Contracts.Entities;
using Dorlevel.Reporting.Contracts.Helpers;
using Dorlevel.Framework.Core.DataAccess;


namespace Dorlevel.Services.Report.Business.Report
{
    public class ReportApplication
    {
        public static ReportServiceOutputResult RenderReport(NReportRenderParameters args)
        {
            try
            {
                var reportRenderer = new NReportRenderer();
                // Arguments are converted with ToAjmExecArgs before rendering. The result carries
                // the same four fields that GetReportResult reads from a stored NReportOutput.
                var reportOutput = reportRenderer.RenderReport(args.ToAjmExecArgs());
                return new ReportServiceOutputResult(reportOutput.Data, reportOutput.Id, reportOutput.ReportName, reportOutput.FileExtension);
            }
            catch (Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }
        public static NServiceCallResult ImportReport(byte[] reportInfoFile)
        {
            try
            {
                NReportInfoHelper.ImportReport(reportInfoFile);
                // The only status ever returned is Success, because failures surface as
                // exceptions.
                return new NServiceCallResult(NServiceCallStatus.Success, "Success Import Report");
            }
            catch (Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }
        public static ReportServiceOutputResult ExportReport(int reportID)
        {
            try
            {
                var nReport = NReportInfoHelper.GetNReport(reportID);
                var nReportFile = NReportInfoHelper.ExportReport(nReport);
                // The output id is null and the extension is always ".nrl", because the exported
                // file is built from the report definition and not stored as an output.
                return new ReportServiceOutputResult(nReportFile, null, nReport.Name, ".nrl");
            }
            catch (Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }
        public static ReportServiceOutputResult GetReportResult(int outputId)
        {
            try
            {
                var reportOutput = BaseDAO.Get<NReportOutput>(outputId);
                return new ReportServiceOutputResult(reportOutput.Data, reportOutput.Id, reportOutput.ReportName, reportOutput.FileExtension);
            }
            catch (Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }

        }

        public static ReportServiceReportsResult GetAllReportList()
        {
            try
            {
                List<NReportInfo> reports = NReportInfoHelper.GetReportList();
                return new ReportServiceReportsResult(MapToReportInfoDTOs(reports).ToArray());
            }
            catch (System.Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }

        public static ReportServiceReportsResult GetReportList(string userId)
        {
            try
            {
                // GetUser throws for a non-numeric id or an SSO error. It can also return a null
                // User for ids below 1, which is why the next check is needed.
                var usr = UserManager.GetUser(userId).User;

                if (usr.NotAssigned()) throw new Exception("User not found. Id : " + userId);

                // Admins get every report, while other users get only the list tied to their
                // userId.
                List<NReportInfo> reports = usr.IsAdmin ? NReportInfoHelper.GetReportList() : NReportInfoHelper.GetReportListByUser(userId);
                return new ReportServiceReportsResult(MapToReportInfoDTOs(reports).ToArray());
            }
            catch (System.Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }

        public static ReportServiceReportFileResult GetReportNrlFile(int reportId)
        {
            try
            {
                var nReport = NReportInfoHelper.GetNReport(reportId);
                // Returns the report's stored ByteSource as it is. ExportReport, by contrast,
                // builds the file through NReportInfoHelper.ExportReport.
                return new ReportServiceReportFileResult(nReport.ByteSource);
            }
            catch (Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }

        private static List<NReportInfoDTO> MapToReportInfoDTOs(List<NReportInfo> reportInfos)
        {
            List<NReportInfoDTO> result = new List<NReportInfoDTO>();
            NReportInfoDTO item = null;

            // A null list gives an empty result instead of an exception.
            if(reportInfos == null)
                return result;
            foreach (var report in reportInfos)
            {
                item = new NReportInfoDTO();
                // The Id is read through Value, so every report in the list must carry an id.
                item.ReportID = report.Id.Value;
                item.Name = report.Name;
                item.Description = report.Description;
                result.Add(item);
            }
            return result;
        }
    }
}
