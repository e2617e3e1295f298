/*
 * Describes one catalogued data item: its display name, DbType, category and every table column
 * that holds it, plus an optional FirstItemModel with its mask value. A FirstItemModel either
 * carries a fixed mask only, or it also names a table, a column and an optional where clause, in
 * which case LoadMaskFromDb is true.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace KVKK.Objects.Domain
{
    [Serializable]
    public class DataPlaceholderModel
    {
        public int Id { get; set; }
        public string ColumnNameDisplay { get; set; }
        public DbType ColumnType { get; set; }
        public string Category { get; set; }

        /// <summary>
        /// Bu alan birbiri ile aynı tanımı alan tüm tablo ve alan adlarını içerir
        /// </summary>
        public IList<TableColumnModel> TableColumnModelList { get; set; }

        /// <summary>
        /// Tablo listesine dahil edilip edilmemesizi belirten işaret
        /// </summary>
        public bool Choosable { get; set; }

        public FirstItemModel FirstItemModel { get; set; }

        public Boolean SkipAnonymization { get; set; }

        /// <summary>
        /// The list starts empty rather than null, so columns can be added right away.
        /// </summary>
        public DataPlaceholderModel()
        {
            TableColumnModelList = new List<TableColumnModel>();
        }
    }

    public class FirstItemModel
    {
        /// <summary>
        /// Only Mask has a public setter; the other properties are fixed at construction.
        /// </summary>
        public Object Mask { get; set; }
        public String TableName { get; private set; }
        public String ColumnName { get; private set; }
        public String WhereClause { get; private set; }
        public Boolean LoadMaskFromDb { get; private set; }

        /// <summary>
        /// Mask-only form: table, column and where clause stay null, and LoadMaskFromDb stays
        /// false.
        /// </summary>
        public FirstItemModel(Object mask)
        {
            Mask = mask;
        }

        /// <summary>
        /// Chains to the four-argument form with a null where clause, so LoadMaskFromDb is still
        /// true.
        /// </summary>
        public FirstItemModel(Object mask, String tableName, string columnName) : this(mask, tableName, columnName, null)
        {
        }

        public FirstItemModel(Object mask, String tableName, string columnName, String whereClause)
        {
            Mask = mask;
            TableName = tableName;
            ColumnName = columnName;
            WhereClause = whereClause;
            LoadMaskFromDb = true;
        }
    }
}
