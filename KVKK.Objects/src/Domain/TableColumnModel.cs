/*
 * Table and column that hold a data item, with an optional where clause and an UpdateSeparately
 * flag.
 */
using System;

namespace KVKK.Objects.Domain
{
    public class TableColumnModel
    {
        public String TableName { get; set; }
        public String ColumnName { get; set; }
        public String AnonymousQueryWhereClause { get; set; }
        public bool UpdateSeparately { get; set; }
    }
}
