/*
 * Maps three report entities to tables with NHibernate mapping-by-code: each ClassMapping
 * constructor names the table, an identity ID column and one column per property. NReportUser and
 * NReportOutput refer to a report through a plain ReportId property rather than a mapped
 * association, so no related report is loaded with them.
 */
using Dorlevel.Reporting.Contracts.Entities;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace Dorlevel.Reporting.Contracts.Mappings
{
    // Tables of the report service's schema (035's ReportServiceScripts).

    public class NReportInfoMap : ClassMapping<NReportInfo>
    {
        public NReportInfoMap()
        {
            Table("NREPORT");
            // With the identity generator the database assigns ID on insert, so a new object gets
            // its Id only after NHibernate writes it.
            Id(x => x.Id, m => { m.Column("ID"); m.Generator(Generators.Identity); });
            Property(x => x.Name, m => m.Column("NAME"));
            Property(x => x.Description, m => m.Column("DESCRIPTION"));
            // Length(int.MaxValue) lets the stored bytes exceed the default length NHibernate
            // would otherwise give the column.
            Property(x => x.ByteSource, m => { m.Column("BYTESOURCE"); m.Length(int.MaxValue); });
            Property(x => x.CreateDate, m => m.Column("CREATEDATE"));
        }
    }

    public class NReportUserMap : ClassMapping<NReportUser>
    {
        public NReportUserMap()
        {
            Table("NREPORTUSER");
            Id(x => x.Id, m => { m.Column("ID"); m.Generator(Generators.Identity); });
            Property(x => x.ReportId, m => m.Column("REPORTID"));
            Property(x => x.UserId, m => m.Column("USERID"));
        }
    }

    public class NReportOutputMap : ClassMapping<NReportOutput>
    {
        public NReportOutputMap()
        {
            Table("NREPORTOUTPUT");
            Id(x => x.Id, m => { m.Column("ID"); m.Generator(Generators.Identity); });
            Property(x => x.ReportId, m => m.Column("REPORTID"));
            Property(x => x.ReportName, m => m.Column("REPORTNAME"));
            Property(x => x.FileExtension, m => m.Column("FILEEXTENSION"));
            Property(x => x.Data, m => { m.Column("DATA"); m.Length(int.MaxValue); });
            Property(x => x.CreateDate, m => m.Column("CREATEDATE"));
        }
    }
}
