// Stand-in for the fyiReporting RDL engine (the product's NReportRenderer and NReportDocumentRender):
// no registry serves it and a renderer is not rebuilt here. It reads a report definition (RDL) for
// what the report service calls: its parameters, and an output made from its data: each DataSet's
// query is run on its DataSource's connection string (SQL Server, i.e. the SQL Server stand-in) with
// the query parameters taken from the report parameters, and its Fields are written as a table,
// CSV (OutputFormat "csv") or otherwise HTML. Layout (Body, styles, expressions) is not rendered.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Dorlevel.Framework.Persister;
using Dorlevel.Reporting.Contracts.Entities;
using Dorlevel.Reporting.Contracts.Helpers;

namespace fyiReporting.RdlEngine
{
    /// <summary>Runs a stored report and keeps its output (NReportOutput) for later fetching.</summary>
    public class NReportRenderer
    {
        public NReportOutput RenderReport(AjmExecArgs args)
        {
            var report = NReportInfoHelper.GetNReport(args.ReportId);
            var rdl = NReportDocumentRender.Definition(report.ByteSource);
            var values = ParameterValues(rdl, args.Parameters ?? new Dictionary<string, string>());
            var csv = string.Equals(args.OutputFormat, "csv", StringComparison.OrdinalIgnoreCase);

            var text = new StringBuilder();
            if (!csv) text.Append("<html><body><h1>").Append(WebUtility.HtmlEncode(report.Name)).Append("</h1>");
            foreach (var dataSet in rdl.Elements(Rdl(rdl, "DataSets")).Elements(Rdl(rdl, "DataSet")))
                WriteDataSet(rdl, dataSet, values, csv, text);
            if (!csv) text.Append("</body></html>");

            var output = new NReportOutput
            {
                ReportId = report.Id,
                ReportName = report.Name,
                FileExtension = csv ? ".csv" : ".html",
                Data = new UTF8Encoding(false).GetBytes(text.ToString()),
                CreateDate = DateTime.Now
            };
            using (var persister = new NPersister())
            {
                persister.Session.Save(output);
                persister.Commit();
            }
            return output;
        }

        private static void WriteDataSet(XElement rdl, XElement dataSet, Dictionary<string, object> values, bool csv, StringBuilder text)
        {
            var query = dataSet.Element(Rdl(rdl, "Query"));
            var sourceName = (string)query.Element(Rdl(rdl, "DataSourceName"));
            var source = rdl.Elements(Rdl(rdl, "DataSources")).Elements(Rdl(rdl, "DataSource"))
                .FirstOrDefault(d => (string)d.Attribute("Name") == sourceName);
            if (source == null) throw new InvalidDataException("DataSource '" + sourceName + "' is not defined.");
            var connectString = (string)source.Descendants(Rdl(rdl, "ConnectString")).FirstOrDefault();
            var fields = dataSet.Elements(Rdl(rdl, "Fields")).Elements(Rdl(rdl, "Field"))
                .Select(f => new { Name = (string)f.Attribute("Name"), Column = (string)f.Element(Rdl(rdl, "DataField")) }).ToList();

            using (var connection = new SqlConnection(connectString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = (string)query.Element(Rdl(rdl, "CommandText"));
                foreach (var p in query.Elements(Rdl(rdl, "QueryParameters")).Elements(Rdl(rdl, "QueryParameter")))
                    command.Parameters.Add(new SqlParameter((string)p.Attribute("Name"), Evaluate((string)p.Element(Rdl(rdl, "Value")), values) ?? DBNull.Value));

                if (csv) text.AppendLine(string.Join(",", fields.Select(f => Csv(f.Name))));
                else text.Append("<h2>").Append(WebUtility.HtmlEncode((string)dataSet.Attribute("Name"))).Append("</h2><table><tr>")
                         .Append(string.Concat(fields.Select(f => "<th>" + WebUtility.HtmlEncode(f.Name) + "</th>"))).Append("</tr>");
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = fields.Select(f => System.Convert.ToString(reader[f.Column], CultureInfo.InvariantCulture)).ToList();
                        if (csv) text.AppendLine(string.Join(",", row.Select(Csv)));
                        else text.Append("<tr>").Append(string.Concat(row.Select(v => "<td>" + WebUtility.HtmlEncode(v) + "</td>"))).Append("</tr>");
                    }
                }
                if (!csv) text.Append("</table>");
            }
        }

        /// <summary>Each report parameter's value: the one given, else its default; a parameter with neither must be Nullable.</summary>
        private static Dictionary<string, object> ParameterValues(XElement rdl, Dictionary<string, string> given)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in NReportDocumentRender.Parameters(rdl))
            {
                string text;
                if (!given.TryGetValue(p.Name, out text)) text = p.DefaultValue;
                if (text == null && !p.Nullable) throw new ArgumentException("Report parameter '" + p.Name + "' has no value.");
                if (text == string.Empty && !p.AllowBlank && p.DataType == "String") throw new ArgumentException("Report parameter '" + p.Name + "' may not be blank.");
                values[p.Name] = text == null ? null : ConvertValue(p.DataType, text);
            }
            return values;
        }

        private static object ConvertValue(string dataType, string text)
        {
            switch (dataType)
            {
                case "Integer": return long.Parse(text, CultureInfo.InvariantCulture);
                case "Float": return double.Parse(text, CultureInfo.InvariantCulture);
                case "Boolean": return bool.Parse(text);
                case "DateTime": return DateTime.Parse(text, CultureInfo.InvariantCulture);
                default: return text;
            }
        }

        /// <summary>A query parameter's value: "=Parameters!Name.Value" is the report parameter, other text is taken as it is.</summary>
        private static object Evaluate(string expression, Dictionary<string, object> values)
        {
            if (expression == null || !expression.StartsWith("=Parameters!", StringComparison.Ordinal)) return expression;
            var name = expression.Substring("=Parameters!".Length);
            if (name.EndsWith(".Value", StringComparison.Ordinal)) name = name.Substring(0, name.Length - ".Value".Length);
            object value;
            if (!values.TryGetValue(name, out value)) throw new ArgumentException("Report parameter '" + name + "' is not defined.");
            return value;
        }

        private static string Csv(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        internal static XName Rdl(XElement rdl, string name)
        {
            return rdl.Name.Namespace + name;
        }
    }

    /// <summary>Reads a report definition.</summary>
    public class NReportDocumentRender
    {
        /// <summary>The parameters of the RDL source given (an RDL or .nrl file), else of the stored report. The stand-in lists them alike for every executer type.</summary>
        public static List<NReportParameter> GetParameters(int reportId, string rdlSource, string executerType)
        {
            var source = string.IsNullOrWhiteSpace(rdlSource) ? NReportInfoHelper.GetNReport(reportId).ByteSource : Encoding.UTF8.GetBytes(rdlSource);
            return Parameters(Definition(source));
        }

        internal static List<NReportParameter> Parameters(XElement rdl)
        {
            return rdl.Elements(NReportRenderer.Rdl(rdl, "ReportParameters")).Elements(NReportRenderer.Rdl(rdl, "ReportParameter"))
                .Select(p => new NReportParameter
                {
                    Name = (string)p.Attribute("Name"),
                    DataType = (string)p.Element(NReportRenderer.Rdl(rdl, "DataType")) ?? "String",
                    Prompt = (string)p.Element(NReportRenderer.Rdl(rdl, "Prompt")),
                    DefaultValue = (string)p.Elements(NReportRenderer.Rdl(rdl, "DefaultValue")).Descendants(NReportRenderer.Rdl(rdl, "Value")).FirstOrDefault(),
                    Nullable = (bool?)p.Element(NReportRenderer.Rdl(rdl, "Nullable")) ?? false,
                    AllowBlank = (bool?)p.Element(NReportRenderer.Rdl(rdl, "AllowBlank")) ?? false
                }).ToList();
        }

        /// <summary>The RDL Report element of an RDL file or of an .nrl file that holds one.</summary>
        internal static XElement Definition(byte[] source)
        {
            XElement root;
            using (var stream = new MemoryStream(source))
                root = XDocument.Load(stream).Root;
            var report = root.Name.LocalName == "Report" ? root : root.Elements().FirstOrDefault(e => e.Name.LocalName == "Report");
            if (report == null) throw new InvalidDataException("No report definition (RDL Report element) found.");
            return report;
        }
    }
}
