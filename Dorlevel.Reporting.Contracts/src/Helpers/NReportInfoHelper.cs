using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Persister;
using Dorlevel.Reporting.Contracts.Entities;

namespace Dorlevel.Reporting.Contracts.Helpers
{
    /// <summary>
    /// Stored reports through the persister. A report travels as an .nrl file: an XML document
    /// &lt;NReport Name=".." Description=".."&gt; holding one &lt;User Id=".."/&gt; per SSO user allowed to
    /// run it and the report definition (the RDL &lt;Report&gt; element).
    /// </summary>
    public static class NReportInfoHelper
    {
        /// <summary>Stores the .nrl file: a report of the same name is replaced, with its users.</summary>
        public static NReportInfo ImportReport(byte[] reportInfoFile)
        {
            XElement root;
            using (var stream = new MemoryStream(reportInfoFile))
                root = XDocument.Load(stream).Root;
            if (root == null || root.Name.LocalName != "NReport" || root.Elements().All(e => e.Name.LocalName != "Report"))
                throw new InvalidDataException("Not a report file (.nrl): an NReport element with a Report definition is expected.");
            var name = (string)root.Attribute("Name");
            if (string.IsNullOrWhiteSpace(name)) throw new InvalidDataException("The report file has no name.");

            using (var persister = new NPersister())
            {
                var session = persister.Session;
                var report = session.Query<NReportInfo>().FirstOrDefault(r => r.Name == name) ?? new NReportInfo { Name = name, CreateDate = DateTime.Now };
                report.Description = (string)root.Attribute("Description");
                report.ByteSource = reportInfoFile;
                session.SaveOrUpdate(report);
                foreach (var user in session.Query<NReportUser>().Where(u => u.ReportId == report.Id.Value).ToList())
                    session.Delete(user);
                foreach (var userId in root.Elements("User").Select(u => (int)u.Attribute("Id")).Distinct())
                    session.Save(new NReportUser { ReportId = report.Id.Value, UserId = userId });
                persister.Commit();
                return report;
            }
        }

        public static NReportInfo GetNReport(int reportId)
        {
            var report = BaseDAO.Get<NReportInfo>(reportId);
            if (report == null) throw new Exception("Report not found. Id : " + reportId);
            return report;
        }

        /// <summary>The report as an .nrl file: its current name, description and users with its definition.</summary>
        public static byte[] ExportReport(NReportInfo report)
        {
            XElement definition;
            using (var stream = new MemoryStream(report.ByteSource))
                definition = XDocument.Load(stream).Root.Elements().First(e => e.Name.LocalName == "Report");
            var users = NPersister.CurrentSession.Query<NReportUser>().Where(u => u.ReportId == report.Id.Value).Select(u => u.UserId).ToList();
            var file = new XElement("NReport",
                new XAttribute("Name", report.Name),
                report.Description == null ? null : new XAttribute("Description", report.Description),
                users.OrderBy(u => u).Select(u => new XElement("User", new XAttribute("Id", u))),
                definition);
            using (var stream = new MemoryStream())
            {
                new XDocument(file).Save(stream);
                return stream.ToArray();
            }
        }

        public static List<NReportInfo> GetReportList()
        {
            return NPersister.CurrentSession.Query<NReportInfo>().OrderBy(r => r.Name).ToList();
        }

        /// <summary>The reports that the SSO user is allowed to run.</summary>
        public static List<NReportInfo> GetReportListByUser(string userId)
        {
            var id = int.Parse(userId);
            var session = NPersister.CurrentSession;
            var reportIds = session.Query<NReportUser>().Where(u => u.UserId == id).Select(u => u.ReportId).ToList();
            return session.Query<NReportInfo>().Where(r => reportIds.Contains(r.Id.Value)).OrderBy(r => r.Name).ToList();
        }
    }
}
