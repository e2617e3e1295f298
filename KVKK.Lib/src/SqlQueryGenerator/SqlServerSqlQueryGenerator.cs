/*
 * Builds SQL Server command text as plain strings, which callers run themselves. Generic read,
 * insert, update and delete statements come from an entity's type through inherited helpers
 * (GetTableName, GetKeyProperty, GetColumnName and others), and their values travel as @-named
 * parameters. Fixed statements cover user checks, rights checks, firm and company lists,
 * anonymisation, and the script-version table. Permission grid queries are built in two steps: a
 * Generate...GridQuery method returns text that stops inside its WHERE clause, and the Arrange...
 * methods then append " AND ..." fragments to a StringBuilder that the caller owns. Filter values
 * are written into the SQL as literals rather than passed as parameters.
 */
using KVKK.Entity;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace KVKK.Lib.SqlQueryGenerator
{
    /// <summary>
    /// The class has no fields, so methods that only return text can be called in any order. Each
    /// Arrange... method assumes its builder already holds a query whose WHERE clause is still
    /// open, because every fragment it writes begins with AND.
    /// </summary>
    public class SqlServerSqlQueryGenerator : BaseSqlQueryGenerator
    {
        public override string GenerateGetQuery<T>()
        {
            PropertyInfo keyProperty = GetKeyProperty(typeof(T));
            // When the type has no key property the method throws ArgumentNullException, and the
            // name given in that exception is "keyProperty".
            if (keyProperty == null)
                throw new ArgumentNullException("keyProperty");

            string tableName = GetTableName(typeof(T));
            string keyColumnName = GetColumnName(keyProperty);

            // Only the table name is wrapped in brackets. The column name goes in exactly as
            // GetColumnName returns it.
            return string.Format("SELECT * FROM [{0}] WHERE {1} = @{2}", tableName, keyColumnName, keyProperty.Name);
        }

        /// <summary>
        /// Returns every row of the mapped table. The statement has no ORDER BY, so row order is
        /// whatever the server returns.
        /// </summary>
        public override string GenerateGetAllQuery<T>()
        {
            string tableName = GetTableName(typeof(T));

            return string.Format("SELECT * FROM [{0}]", tableName);
        }

        /// <summary>
        /// The format string has no WHERE keyword of its own, so the text GetWhereClause builds
        /// from the expression is placed directly after the bracketed table name.
        /// </summary>
        public override string GenerateGetByExpressionQuery<T>(Expression<Func<T, bool>> expression)
        {
            string tableName = GetTableName(typeof(T));
            string whereClause = GetWhereClause(expression);

            return string.Format("SELECT * FROM [{0}] {1}", tableName, whereClause);
        }

        /// <summary>
        /// The statement runs as one batch: the INSERT, then a SELECT of SCOPE_IDENTITY() cast to
        /// int. The new row's identity value therefore comes back as the batch's single scalar
        /// result.
        /// </summary>
        public override string GenerateInsertQuery(KVKKEntity entity)
        {
            string tableName = GetTableName(entity.GetType());
            // The column list and the @-parameter list are both built from the same entity. VALUES
            // pairs them by position, so the two lists must come out in the same order.
            string columnNames = GetColumnNames(entity);
            string propertyNames = GetPropertyNamesWithAt(entity);

            return string.Format("INSERT INTO [{0}] ({1}) VALUES ({2});SELECT CAST(SCOPE_IDENTITY() as int)", tableName, columnNames, propertyNames);
        }

        /// <summary>
        /// The SET list comes from the entity's values. The WHERE clause has the same shape as in
        /// GenerateGetQuery, so the key property's parameter is also required.
        /// </summary>
        public override string GenerateUpdateQuery(KVKKEntity entity)
        {
            PropertyInfo keyProperty = GetKeyProperty(entity.GetType());
            if (keyProperty == null)
                throw new ArgumentNullException("keyProperty");

            string tableName = GetTableName(entity.GetType());
            string setValues = GetUpdateValues(entity);

            // The SET list comes from GetUpdateValues. The WHERE uses the mapped key column and
            // a parameter named after the key property.
            return string.Format("UPDATE [{0}] SET {1} WHERE {2} = @{3}", tableName, setValues, GetColumnName(keyProperty), keyProperty.Name);
        }

        public override string GenerateDeleteQuery(KVKKEntity entity)
        {
            Type entityType = entity.GetType();


            // A missing key property throws here, before the table name is looked up, as it does
            // in the get and update methods.
            PropertyInfo keyProperty = GetKeyProperty(entityType);
            if (keyProperty == null)
                throw new ArgumentNullException("keyProperty");

            string tableName = GetTableName(entityType);

            return string.Format("DELETE FROM [{0}] WHERE {1} = @{2}", tableName, GetColumnName(keyProperty), keyProperty.Name);
        }

        /// <summary>
        /// The entity argument is used only for its runtime type. The statement has no WHERE
        /// clause, so it removes every row of the mapped table.
        /// </summary>
        public override string GenerateDeleteAllQuery(KVKKEntity entity)
        {
            Type entityType = entity.GetType();
            string tableName = GetTableName(entityType);

            return string.Format("DELETE FROM [{0}]", tableName);
        }

        public override string IsSsoUserValidQuery()
        {
            // The three-part name with an empty schema reads SSOUSER from the DORLEVEL database
            // under its default schema. A matching username and password returns that row's ID,
            // and no match returns no rows.
            return "select ID from DORLEVEL..SSOUSER where USERNAME =@username and PASSWORD =@password";
        }

        public override string IsSsoUserHasRightQuery()
        {
            // Counts program-right rows for the user's workplace and user number in the given
            // module and program where at least one of the four flags SORGU, KAYIT, DUZELTME or
            // SILME equals 'E'. A count of zero means none of them matched.
            return "select COUNT(*) from TBLKULLANPROGP PP INNER JOIN TBLKULLANP KP ON KP.ISYERI = PP.ISYERI and KP.KULLANICI_NO = PP.KULLANICI_NO where KP.SSOUSERID = @ssouserid AND PP.MODUL_NO = @module AND PP.PROGRAM_NO = @program AND(PP.SORGU = 'E' OR PP.KAYIT = 'E' OR PP.DUZELTME = 'E'OR PP.SILME = 'E')";
        }

        public override string IsBPUserValidQuery()
        {
            // Returns LOGICALREF under the alias ID, so the result has the same shape as the SSO
            // user query. @password is compared with KEY_MD5 exactly as the caller binds it.
            return " select LOGICALREF AS ID from L_CAPIUSER WHERE NAME =@username AND KEY_MD5  =@password";
        }

        public override string IsBPUserHasRightQuery()
        {
            // The count is above zero only when the given LOGICALREF exists and has KVKKUSER set
            // to 1.
            return "select count(*) from L_CAPIUSER WHERE KVKKUSER =1 AND LOGICALREF = @userid";
        }

        /// <summary>
        /// Produces one UPDATE per model, in input order, through GenerateMakeAnonymousQuery. An
        /// empty sequence gives an empty list.
        /// </summary>
        public override IList<string> GenerateMakeAnonymousQueryList(IEnumerable<TableColumnModel> tableColumnModels)
        {
            List<string> queryList = new List<string>();

            foreach (var model in tableColumnModels)
            {
                string query = GenerateMakeAnonymousQuery(model);
                queryList.Add(query);
            }

            return queryList;
        }

        public override string GenerateMakeAnonymousQuery(TableColumnModel tableColumnModel)
        {
            // For example, table T, column C and where clause "ID = 5" give "UPDATE [T] SET C =
            // @Mask WHERE ID = 5". Every statement uses the same @Mask parameter, which the caller
            // binds, and the where clause is inserted as is.
            return string.Format("UPDATE [{0}] SET {1} = @Mask WHERE {2}", tableColumnModel.TableName, tableColumnModel.ColumnName, tableColumnModel.AnonymousQueryWhereClause);
        }

        /// <summary>
        /// Returns the smallest non-null value of the column, because rows are sorted ascending and
        /// only the first is kept. The table name is not bracketed here.
        /// </summary>
        public override string GenerateGetFirstNotNullQuery(FirstItemModel firstItemModel)
        {
            string query = string.Empty;

            // An empty or null WhereClause takes the shorter form. Otherwise the clause is ANDed
            // after the IS NOT NULL test; for example "A = 1" gives "... WHERE C IS NOT NULL AND A
            // = 1 ORDER BY C ASC".
            if (string.IsNullOrEmpty(firstItemModel.WhereClause))
            {
                query = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {0} IS NOT NULL ORDER BY {0} ASC", firstItemModel.ColumnName, firstItemModel.TableName);
            }
            else
            {
                query = string.Format("SELECT TOP 1 {0} FROM {1} WHERE {0} IS NOT NULL AND {2} ORDER BY {0} ASC", firstItemModel.ColumnName, firstItemModel.TableName, firstItemModel.WhereClause);
            }

            return query;
        }

        public override string GenerateFirmQueryForDorlevel()
        {
            // Every firm query aliases its columns to CODE and NAME, so callers can read their
            // results the same way. This one leaves out firm codes -1 and 0.
            return "SELECT ISLETME_KODU AS CODE, ADI AS NAME FROM TBLISLETMELER WHERE ISLETME_KODU NOT IN(-1, 0)";
        }

        public override string GenerateFirmQueryForBP()
        {
            // Unlike the other firm queries, this one applies no filter at all.
            return "SELECT NR AS CODE, NAME AS NAME FROM L_CAPIFIRM";
        }

        public override string GenerateFirmQueryForLogo()
        {
            // Like the Dorlevel list, this also requires AKTIF = 'E'.
            return "SELECT ISLETME_KODU AS CODE, ADI AS NAME FROM SIRKETISLETMELER WHERE ISLETME_KODU NOT IN(-1, 0) AND AKTIF = 'E'";
        }

        public override string GenerateCompanyByFirmQueryForDorlevel()
        {
            // Binds @firmCode. ISYERI fills both CODE and TITLE, so every row shows the same value
            // twice.
            return "SELECT ISYERI AS CODE, ISYERI AS TITLE FROM TBLSIRKET WHERE ISLETME_KODU = @firmCode";
        }

        public override string GenerateCompanyByFirmQueryForBP()
        {
            // Returns the same CODE and TITLE shape as the query above, using LOGICALREF and NAME
            // from L_CAPIDIV for the given FIRMNR.
            return "SELECT LOGICALREF AS CODE, NAME AS TITLE FROM L_CAPIDIV WHERE FIRMNR = @firmCode";
        }

        public override string GeneratePermissionAnonymGridQueryForDorlevel()
        {
            // DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) is today's date at midnight. ISNULL
            // replaces a missing cancel or end date with '2999-01-01', which is never in the past.
            // A row therefore qualifies only when a real cancel date or end date is earlier than
            // today.
            string query = @"SELECT DISTINCT IZ.*, 
                                 IZ.COMPANYNAME AS COMPANYCODE
                        FROM KVKK_VIEW_IZINKAYITLARI IZ
                        INNER JOIN TBLSICIL SIC ON SIC.SICILNO = IZ.REGISTRATIONID AND IZ.COMPANYNAME = SIC.ISYERI
                        WHERE(ISNULL(IZ.IZINIPTALTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) OR ISNULL(IZ.IZINBITTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0))
						";
            return query;
        }

        public override string GeneratePermissionAnonymGridQueryForDorlevelHrWithPayroll()
        {
            // The text is identical to GeneratePermissionAnonymGridQueryForDorlevel, so both
            // return the same rows.
            string query = @"SELECT DISTINCT IZ.*, 
                                 IZ.COMPANYNAME AS COMPANYCODE
                        FROM KVKK_VIEW_IZINKAYITLARI IZ
                        INNER JOIN TBLSICIL SIC ON SIC.SICILNO = IZ.REGISTRATIONID AND IZ.COMPANYNAME = SIC.ISYERI
                        WHERE(ISNULL(IZ.IZINIPTALTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) OR ISNULL(IZ.IZINBITTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0))
						";
            return query;
        }

        public override string GeneratePermissionAnonymGridQueryForBP()
        {
            // This query has the same expiry test as the other anonym grid queries and also
            // excludes TYP 3 people. The table name keeps the literal token $V(Firm); this class
            // does not replace it. Firm and division are outer joins, so a person without them
            // still appears, with null FIRMCODE, FIRMNAME and COMPANYCODE.
            string query = @"SELECT DISTINCT IZ.*, 
                                        F.LOGICALREF AS FIRMCODE, 
                                        F.NAME AS FIRMNAME,
                                        D.NAME AS COMPANYCODE,
                                        P.CODE AS REGISTRATIONID
                        FROM			KVKK_VIEW_IZINKAYITLARI IZ	
				                        INNER JOIN LH_$V(Firm)_PERSON P ON IZ.OZLUKID = P.LREF
				                        LEFT OUTER JOIN L_CAPIFIRM F ON P.FIRMNR = F.NR
				                        LEFT OUTER JOIN L_CAPIDIV D ON D.FIRMNR = F.NR AND D.NR = P.LOCNR
                        WHERE			(ISNULL(IZ.IZINIPTALTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) OR ISNULL(IZ.IZINBITTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0))
                                        AND P.TYP != 3";
            return query;
        }

        public override string GeneratePermissionAnonymGridQueryForTigerHrWithPayroll()
        {
            // Same as the BP query except that OZLUKID is matched to P.EMPLOYEEID rather than
            // P.LREF.
            string query = @"SELECT DISTINCT IZ.*, 
                                        F.LOGICALREF AS FIRMCODE, 
                                        F.NAME AS FIRMNAME,
                                        D.NAME AS COMPANYCODE,
                                        P.CODE AS REGISTRATIONID
                        FROM			KVKK_VIEW_IZINKAYITLARI IZ	
				                        INNER JOIN LH_$V(Firm)_PERSON P ON IZ.OZLUKID = P.EMPLOYEEID
				                        LEFT OUTER JOIN L_CAPIFIRM F ON P.FIRMNR = F.NR
				                        LEFT OUTER JOIN L_CAPIDIV D ON D.FIRMNR = F.NR AND D.NR = P.LOCNR
                        WHERE			(ISNULL(IZ.IZINIPTALTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) OR ISNULL(IZ.IZINBITTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0))
                                        AND P.TYP != 3";
            return query;
        }

        public override string GeneratePermissionAnonymGridQueryForWithoutPayroll()
        {
            // None of TBLORGGECMIS's columns are selected, so DISTINCT folds together the copies
            // that several history rows for one person would produce. The join still drops anyone
            // who has no history row, and ORG is what the WithoutPayroll filters later test.
            string query = @"SELECT DISTINCT IZ.*, 
                                 ISL.ISLETME_KODU AS FIRMCODE, 
                                 ISL.ADI AS FIRMNAME, 
                                 SIR.ISYERI AS COMPANYCODE, 
                                 O.OZLUKKODU AS REGISTRATIONID
                        FROM KVKK_VIEW_IZINKAYITLARI IZ
                                INNER JOIN TBLOZLUK O
                                    ON IZ.OZLUKID = O.OZLUKID
                                INNER JOIN TBLISLETMELER ISL
                                    ON ISL.ISLETME_KODU = O.ISLETME_KODU
                                INNER JOIN TBLSIRKET SIR
                                    ON ISL.ISLETME_KODU = SIR.ISLETME_KODU
								INNER JOIN TBLORGGECMIS ORG
									ON ORG.OZLUKID = O.OZLUKID
                        WHERE(ISNULL(IZ.IZINIPTALTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0) OR ISNULL(IZ.IZINBITTAR, '2999-01-01') < DateAdd(Day, DateDiff(Day, 0, GetDate()), 0))";
            return query;
        }

        public override string GenerateMultiplePermissionGridQueryForDorlevel()
        {
            // WHERE 1=1 is always true and lets the Arrange... methods attach their first fragment
            // with AND. TBLSIRKET is joined on both the firm code and the workplace, so SIR.ISYERI
            // filters apply to the same company as the registry row.
            string query = @"SELECT DISTINCT   IZ.*, 
                                            ISL.ISLETME_KODU AS FIRMCODE, 
                                            ISL.ADI AS FIRMNAME, 
                                            IZ.COMPANYNAME AS COMPANYCODE, 
                                            IZ.REGISTRATIONID AS REGISTRATIONID
                        FROM                KVKK_VIEW_IZINKAYITLARI IZ
                                            INNER JOIN TBLOZLUK O
                                                ON IZ.OZLUKID = O.OZLUKID
                                            INNER JOIN TBLISLETMELER ISL
                                                ON ISL.ISLETME_KODU = O.ISLETME_KODU
                                            INNER JOIN TBLSICIL SIC ON SIC.SICILNO = IZ.REGISTRATIONID AND IZ.COMPANYNAME = SIC.ISYERI
                                            INNER JOIN TBLSIRKET SIR ON ISL.ISLETME_KODU = SIR.ISLETME_KODU AND SIC.ISYERI = SIR.ISYERI
                                                    WHERE 1=1";

            return query;
        }

        public override string GenerateMultiplePermissionGridQueryForBP()
        {
            // The base condition P.TYP != 3 is what later AND fragments attach to. The $V(Firm)
            // token in the table name is left unchanged here.
            string query = @"SELECT DISTINCT IZ.*,
				                        F.LOGICALREF AS FIRMCODE,
				                        F.NAME AS FIRMNAME,
				                        D.NAME AS COMPANYCODE,
				                        P.CODE AS REGISTRATIONID
                        FROM			KVKK_VIEW_IZINKAYITLARI IZ
				                        INNER JOIN LH_$V(Firm)_PERSON P ON IZ.OZLUKID = P.LREF
				                        LEFT OUTER JOIN L_CAPIFIRM F ON F.NR = P.FIRMNR
				                        LEFT OUTER JOIN L_CAPIDIV D ON D.FIRMNR = F.NR AND D.NR = P.LOCNR
                        WHERE			P.TYP != 3";

            return query;
        }

        public override string GenerateMultiplePermissionGridQueryForTigeHrWithPayroll()
        {
            // Differs from GenerateMultiplePermissionGridQueryForBP only in matching OZLUKID to
            // P.EMPLOYEEID instead of P.LREF.
            string query = @"SELECT DISTINCT IZ.*,
				                        F.LOGICALREF AS FIRMCODE,
				                        F.NAME AS FIRMNAME,
				                        D.NAME AS COMPANYCODE,
				                        P.CODE AS REGISTRATIONID
                        FROM			KVKK_VIEW_IZINKAYITLARI IZ
				                        INNER JOIN LH_$V(Firm)_PERSON P ON IZ.OZLUKID = P.EMPLOYEEID
				                        LEFT OUTER JOIN L_CAPIFIRM F ON F.NR = P.FIRMNR
				                        LEFT OUTER JOIN L_CAPIDIV D ON D.FIRMNR = F.NR AND D.NR = P.LOCNR
                        WHERE			P.TYP != 3";
            return query;
        }

        public override string GenerateMultiplePermissionGridQueryForWithoutPayroll()
        {
            // This is the same join set as the WithoutPayroll anonym grid, with ORG joined on
            // IZ.OZLUKID and no expiry test, so every permission record is a candidate before
            // filters run.
            string query = @"SELECT DISTINCT IZ.*, 
                                        ISL.ISLETME_KODU AS FIRMCODE, 
                                        ISL.ADI AS FIRMNAME, 
                                        SIR.ISYERI AS COMPANYCODE, 
                                        O.OZLUKKODU AS REGISTRATIONID
                        FROM            KVKK_VIEW_IZINKAYITLARI IZ
                                        INNER JOIN TBLOZLUK O ON IZ.OZLUKID = O.OZLUKID
                                        INNER JOIN TBLISLETMELER ISL ON ISL.ISLETME_KODU = O.ISLETME_KODU
                                        INNER JOIN TBLSIRKET SIR ON ISL.ISLETME_KODU = SIR.ISLETME_KODU
				                        INNER JOIN TBLORGGECMIS ORG ON ORG.OZLUKID = IZ.OZLUKID
                        WHERE			1=1";

            return query;
        }

        /// <summary>
        /// Appends the shared filters to a query that already has an open WHERE clause. A null
        /// filter appends nothing. Each date range is added only when both its begin and end are
        /// set; a range with one end is ignored rather than left open. CONVERT(date, ...) drops the
        /// time part, so both bounds include whole days.
        /// </summary>
        public override void ArrangeCommonFiltersForPermissionFilterDTO(PermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.PermissionEndDateRangeBegin != null)
                {
                    if (permissionFilter.PermissionEndDateRangeEnd != null)
                    {
                        // Dates are written as 'yyyy-MM-dd' literals inside the SQL text itself,
                        // and no parameters are used.
                        builder.AppendLine(" AND (CONVERT(date, IZINBITTAR) >= '" + ((DateTime)permissionFilter.PermissionEndDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, IZINBITTAR) <= '" + ((DateTime)permissionFilter.PermissionEndDateRangeEnd).ToString("yyyy-MM-dd") + "') ");
                    }
                }

                if (permissionFilter.PermissionCancelDateRangeBegin != null)
                {
                    if (permissionFilter.PermissionCancelDateRangeEnd != null)
                    {
                        builder.AppendLine(" AND (CONVERT(date, IZINIPTALTAR) >= '" + ((DateTime)permissionFilter.PermissionCancelDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, IZINIPTALTAR) <= '" + ((DateTime)permissionFilter.PermissionCancelDateRangeEnd).ToString("yyyy-MM-dd") + "') ");
                    }
                }

                if (permissionFilter.AnonymousDateRangeBegin != null)
                {
                    if (permissionFilter.AnonymousDateRangeEnd != null)
                    {
                        builder.AppendLine(" AND (CONVERT(date, ANONIMLESMETARIHI) >= '" + ((DateTime)permissionFilter.AnonymousDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, ANONIMLESMETARIHI) <= '" + ((DateTime)permissionFilter.AnonymousDateRangeEnd).ToString("yyyy-MM-dd") + "') ");
                    }
                }

                if (permissionFilter.IsAnonymous != null)
                {
                    // IsAnonymous is appended as the number Convert.ToInt16 returns for it; a
                    // boolean true becomes 1 and false becomes 0.
                    builder.AppendLine(" AND ANONIMLESTIMI = " + Convert.ToInt16(permissionFilter.IsAnonymous));
                }
            }
        }

        /// <summary>
        /// The ORDER BY is appended even when the filter is null, so this must be the last thing
        /// added to the builder. The CIKISTAR range is the employee's exit date, taken from the
        /// joined TBLSICIL row.
        /// </summary>
        public override void ArrangeFiltersForPermissionFilterDTOForDorlevel(PermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                    builder.AppendLine(" AND (CONVERT(date, SIC.CIKISTAR) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, CIKISTAR) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");

                // A FirmCode of null or 0 means no firm filter. The firm number goes into the SQL
                // as its plain text form.
                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND IZ.FIRMCODE = " + permissionFilter.FirmCode);

                    // Company is checked only when a firm code is present. It goes through
                    // ToSqlStringLiteral, so embedded quotes are doubled.
                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND IZ.COMPANYNAME = " + ToSqlStringLiteral(permissionFilter.Company));
                }

                if (!string.IsNullOrEmpty(permissionFilter.EmployeeId))
                {
                    builder.AppendLine(" AND IZ.OZLUKID = " + ToSqlStringLiteral(permissionFilter.EmployeeId));
                }
            }

            builder.AppendLine(" ORDER BY IZ.OZLUKID, IZ.MODELID");
        }

        /// <summary>
        /// A quit-date range also adds P.TYP = 2, so only people of that type who left within the
        /// range remain. This variant appends no ORDER BY.
        /// </summary>
        public override void ArrangeFiltersForPermissionFilterDTOForBP(PermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                {
                    builder.AppendLine(" AND P.TYP = 2");
                    builder.AppendLine(" AND (CONVERT(date, P.OUTDATE) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, P.OUTDATE) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");
                }

                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND P.FIRMNR = " + permissionFilter.FirmCode);

                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND D.LOGICALREF = " + ToSqlStringLiteral(permissionFilter.Company));
                }

                if (!string.IsNullOrEmpty(permissionFilter.EmployeeId))
                {
                    builder.AppendLine(" AND IZ.OZLUKID = " + ToSqlStringLiteral(permissionFilter.EmployeeId));
                }
            }
        }

        /// <summary>
        /// Quit dates here are ORG.BITTAR from the organisation history join, and the firm and
        /// company filters test ISL and SIR. This variant appends no ORDER BY.
        /// </summary>
        public override void ArrangeFiltersForPermissionFilterDTOForWithoutPayroll(PermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                    builder.AppendLine(" AND (CONVERT(date, ORG.BITTAR) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, ORG.BITTAR) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");

                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND ISL.ISLETME_KODU = " + permissionFilter.FirmCode);

                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND SIR.ISYERI = " + ToSqlStringLiteral(permissionFilter.Company));
                }

                if (!string.IsNullOrEmpty(permissionFilter.EmployeeId))
                {
                    builder.AppendLine(" AND O.OZLUKID = " + ToSqlStringLiteral(permissionFilter.EmployeeId));
                }
            }
        }

        /// <summary>
        /// Unlike the single-permission version, this one has no employee-id filter and adds an
        /// active-status filter. It also always ends with ORDER BY, so it must be the last thing
        /// appended.
        /// </summary>
        public override void ArrangeFiltersForMultiplePermissionFilterDTOForDorlevel(MultiplePermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                    builder.AppendLine(" AND (CONVERT(date, CIKISTAR) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, CIKISTAR) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");

                // Active keeps rows where O.AKTIF is 'E' or the registry has no exit date.
                // NotActive keeps rows where AKTIF is 'H' or an exit date exists. Any other status
                // adds no condition.
                if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                    builder.AppendLine(" AND (O.AKTIF = 'E' OR SIC.CIKISTAR IS NULL)");

                else if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                    builder.AppendLine(" AND (O.AKTIF = 'H' OR SIC.CIKISTAR IS NOT NULL)");

                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND ISL.ISLETME_KODU = " + permissionFilter.FirmCode);

                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND SIR.ISYERI = " + ToSqlStringLiteral(permissionFilter.Company));
                }
            }

            builder.AppendLine("ORDER BY IZ.OZLUKID, IZ.MODELID");
        }

        /// <summary>
        /// The quit-date range tests P.OUTDATE without forcing a TYP. Active and NotActive become
        /// P.TYP = 1 and P.TYP = 2 respectively.
        /// </summary>
        public override void ArrangeFiltersForMultiplePermissionFilterDTOForBP(MultiplePermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                    builder.AppendLine(" AND (CONVERT(date, P.OUTDATE) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, P.OUTDATE) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");

                if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                    builder.AppendLine(" AND P.TYP = 1");

                else if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                    builder.AppendLine(" AND P.TYP = 2");

                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND P.FIRMNR = " + permissionFilter.FirmCode);

                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND D.LOGICALREF = " + ToSqlStringLiteral(permissionFilter.Company));
                }
            }
        }

        /// <summary>
        /// Active status combines O.AKTIF with whether the history row has an end date, as the
        /// Dorlevel variant does with CIKISTAR.
        /// </summary>
        public override void ArrangeFiltersForMultiplePermissionFilterDTOForWithoutPayroll(MultiplePermissionFilterDTO permissionFilter, StringBuilder builder)
        {
            if (permissionFilter != null)
            {
                if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null)
                    builder.AppendLine(" AND (CONVERT(date, ORG.BITTAR) >= '" + ((DateTime)permissionFilter.JobQuitDateRangeBegin).ToString("yyyy-MM-dd") + "' AND CONVERT(date, ORG.BITTAR) <= '" + ((DateTime)permissionFilter.JobQuitDateRangeEnd).ToString("yyyy-MM-dd") + "') ");

                if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                    builder.AppendLine(" AND (O.AKTIF = 'E' OR ORG.BITTAR IS NULL)");
                else if (permissionFilter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                    builder.AppendLine(" AND (O.AKTIF = 'H' OR ORG.BITTAR IS NOT NULL)");

                if (permissionFilter.FirmCode != null && permissionFilter.FirmCode != 0)
                {
                    builder.AppendLine(" AND ISL.ISLETME_KODU = " + permissionFilter.FirmCode);

                    if (!string.IsNullOrEmpty(permissionFilter.Company))
                        builder.AppendLine(" AND SIR.ISYERI = " + ToSqlStringLiteral(permissionFilter.Company));
                }
            }
        }

        /// <summary>
        /// Each SELECT uses the same column, table and where clause as the UPDATE
        /// GenerateMakeAnonymousQuery builds for that model, so it reads the values that update
        /// would overwrite. Output order follows input order.
        /// </summary>
        public override IList<string> GenerateSelectAnonymousQueryList(IEnumerable<TableColumnModel> tableColumnModels)
        {
            List<string> queryList = new List<string>();

            foreach (var model in tableColumnModels)
            {
                string query = string.Format("SELECT {0} FROM {1} WHERE {2}", model.ColumnName, model.TableName, model.AnonymousQueryWhereClause);
                queryList.Add(query);
            }

            return queryList;
        }

        public override string GenerateMultipleAddPermissionEmployeeGridListQueryForDorlevel(MultiplePermissionFilterDTO filter)
        {
            // ISACTIVE comes from AKTIF 'E' (1) or 'H' (0), and otherwise from whether CIKISTAR is
            // null. ROW_NUMBER ranks each person's registry rows: a null exit date counts as
            // '2099-12-31' and sorts first, then later exits, then later entry dates. For example,
            // a closed row and an open row give rn 1 to the open one.
            var query = @"SELECT	SC.ISYERI AS COMPANYCODE,    
			                                SC.SICILNO AS REGISTRATIONID,    
			                                OZ.OZLUKID AS EMPLOYEEID,		
			                                OZ.ADI + ' ' + OZ.SOYADI AS EMPLOYEENAMESURNAME,
			                                SC.GIRISTAR AS INDATE,    
			                                SC.CIKISTAR AS OUTDATE,
			                                CASE WHEN OZ.AKTIF = 'E'
					                                THEN 1
				                                WHEN OZ.AKTIF = 'H'
					                                THEN 0
				                                ELSE CASE 
						                                WHEN SC.CIKISTAR is null
							                                THEN 1
						                                ELSE 0
					                                END					
			                                END ISACTIVE,
			                                ROW_NUMBER() OVER (PARTITION BY SC.OZLUKID ORDER BY ISNULL(CIKISTAR, '2099-12-31') DESC, GIRISTAR DESC) AS rn
	                                FROM	TBLSICIL SC WITH(NOLOCK) 
			                                INNER JOIN TBLOZLUK OZ WITH(NOLOCK) ON OZ.OZLUKID = SC.OZLUKID    
			                                INNER JOIN TBLSIRKET SIR WITH(NOLOCK) ON SIR.ISYERI = SC.ISYERI
		                                    INNER JOIN TBLISLETMELER ISL WITH(NOLOCK) ON ISL.ISLETME_KODU = SIR.ISLETME_KODU
                                            WHERE 1=1 
                               ";

            // The filter fragment goes inside the CTE, before ranking, so rn = 1 picks the best
            // row among those that matched the filter, not the person's overall latest row.
            var whereCluse = GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForDorlevel(filter);

            // Keeping only rn = 1 leaves one row per OZLUKID.
            return string.Format("WITH cte AS ({0} {1}) SELECT * FROM cte WHERE rn = 1", query, whereCluse);
        }

        /// <summary>
        /// Builds the fragment GenerateMultipleAddPermissionEmployeeGridListQueryForDorlevel uses;
        /// a null filter gives an empty string. Dates come from ToISO8601DateString. Active status
        /// here tests only OZ.AKTIF, not the exit date.
        /// </summary>
        private string GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForDorlevel(MultiplePermissionFilterDTO filter)
        {
            StringBuilder whereSqlStringBuilder = new StringBuilder();

            if (filter != null)
            {
                if (filter.JobQuitDateRangeBegin != null && filter.JobQuitDateRangeEnd != null)
                    whereSqlStringBuilder.AppendFormat("AND (CONVERT(date, CIKISTAR) >= '{0}' AND CONVERT(date, CIKISTAR) <= '{1}')", ((DateTime)filter.JobQuitDateRangeBegin).ToISO8601DateString(), ((DateTime)filter.JobQuitDateRangeEnd).ToISO8601DateString());

                if (filter.FirmCode != null && filter.FirmCode != 0)
                {
                    whereSqlStringBuilder.AppendFormat(" AND ISL.ISLETME_KODU = {0}", filter.FirmCode);

                    if (!string.IsNullOrEmpty(filter.Company))
                        whereSqlStringBuilder.AppendFormat(" AND SIR.ISYERI = {0}", ToSqlStringLiteral(filter.Company));
                }

                if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                {
                    whereSqlStringBuilder.AppendFormat(" AND OZ.AKTIF = '{0}'", "E");
                }
                else if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                {
                    whereSqlStringBuilder.AppendFormat(" AND OZ.AKTIF = '{0}'", "H");
                }
            }

            return whereSqlStringBuilder.ToString();
        }

        public override string GenerateMultipleAddPermissionEmployeeGridListQueryForBP(MultiplePermissionFilterDTO filter)
        {
            // ISACTIVE maps TYP 1 to 1 and TYP 2 to 0. The CASE has no ELSE, so any other type
            // gives NULL, and TYP 3 is already excluded. There is no CTE and no ranking, so every
            // matching person row is returned.
            var query = @"SELECT D.NAME AS COMPANYCODE,
			                            P.CODE AS REGISTRATIONID,
			                            P.LREF AS EMPLOYEEID,
			                            P.NAME + ' ' + P.SURNAME AS EMPLOYEENAMESURNAME,
			                            P.INDATE AS INDATE,
			                            P.OUTDATE AS OUTDATE,
			                            CASE 
				                            WHEN P.TYP = 1 THEN 1
				                            WHEN P.TYP = 2 THEN 0
			                            END AS ISACTIVE
	                            FROM	LH_$V(Firm)_PERSON P WITH (NOLOCK)
			                            LEFT OUTER JOIN L_CAPIFIRM F WITH (NOLOCK) ON P.FIRMNR = F.NR
			                            LEFT OUTER JOIN L_CAPIDIV D WITH (NOLOCK) ON F.NR = D.FIRMNR AND D.NR = P.LOCNR
			                    WHERE   P.TYP != 3";

            var whereCluse = GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForBP(filter);

            // The space in the format string separates P.TYP != 3 from the fragment. The
            // fragment's first AND has no leading space of its own.
            return string.Format("{0} {1}", query, whereCluse);
        }

        public override string GenerateMultipleAddPermissionEmployeeGridListQueryForTigeHrWithPayroll(MultiplePermissionFilterDTO filter)
        {
            // Identical to the BP employee query except that EMPLOYEEID comes from P.EMPLOYEEID
            // instead of P.LREF. It shares the BP where-clause builder.
            var query = @"SELECT D.NAME AS COMPANYCODE,
			                            P.CODE AS REGISTRATIONID,
			                            P.EMPLOYEEID AS EMPLOYEEID,
			                            P.NAME + ' ' + P.SURNAME AS EMPLOYEENAMESURNAME,
			                            P.INDATE AS INDATE,
			                            P.OUTDATE AS OUTDATE,
			                            CASE 
				                            WHEN P.TYP = 1 THEN 1
				                            WHEN P.TYP = 2 THEN 0
			                            END AS ISACTIVE
	                            FROM	LH_$V(Firm)_PERSON P WITH (NOLOCK)
			                            LEFT OUTER JOIN L_CAPIFIRM F WITH (NOLOCK) ON P.FIRMNR = F.NR
			                            LEFT OUTER JOIN L_CAPIDIV D WITH (NOLOCK) ON F.NR = D.FIRMNR AND D.NR = P.LOCNR
			                    WHERE   P.TYP != 3";

            var whereCluse = GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForBP(filter);

            return string.Format("{0} {1}", query, whereCluse);
        }

        /// <summary>
        /// Same filter order as the Dorlevel builder, but it tests P.OUTDATE, P.FIRMNR and
        /// D.LOGICALREF, and maps active status to P.TYP 1 or 2. A null filter gives an empty
        /// string.
        /// </summary>
        private string GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForBP(MultiplePermissionFilterDTO filter)
        {
            StringBuilder whereSqlStringBuilder = new StringBuilder();

            if (filter != null)
            {
                if (filter.JobQuitDateRangeBegin != null && filter.JobQuitDateRangeEnd != null)
                    whereSqlStringBuilder.AppendFormat("AND (CONVERT(date, P.OUTDATE) >= '{0}' AND CONVERT(date, P.OUTDATE) <= '{1}')", ((DateTime)filter.JobQuitDateRangeBegin).ToISO8601DateString(), ((DateTime)filter.JobQuitDateRangeEnd).ToISO8601DateString());

                if (filter.FirmCode != null && filter.FirmCode != 0)
                {
                    whereSqlStringBuilder.AppendFormat(" AND P.FIRMNR = {0}", filter.FirmCode);

                    if (!string.IsNullOrEmpty(filter.Company))
                        whereSqlStringBuilder.AppendFormat(" AND D.LOGICALREF = {0}", ToSqlStringLiteral(filter.Company));
                }

                if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                {
                    whereSqlStringBuilder.AppendLine(" AND P.TYP = 1");
                }
                else if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                {
                    whereSqlStringBuilder.AppendLine(" AND P.TYP = 2");
                }
            }

            return whereSqlStringBuilder.ToString();
        }

        public override string GenerateMultipleAddPermissionEmployeeGridListQueryForWithoutPayroll(MultiplePermissionFilterDTO filter)
        {
            // The ranking works like the Dorlevel version but over TBLORGGECMIS history rows: a
            // null BITTAR counts as '2099-12-31' and wins, then later BASTAR. INDATE and OUTDATE
            // come from that history row.
            var query = @"SELECT SIR.ISYERI AS COMPANYCODE,    
                                        OZ.OZLUKKODU AS REGISTRATIONID,    
                                        OZ.OZLUKID AS EMPLOYEEID,        
                                        OZ.ADI + ' ' + OZ.SOYADI AS EMPLOYEENAMESURNAME,
                                        ORG.BASTAR AS INDATE,
                                        ORG.BITTAR AS OUTDATE,
                                        CASE WHEN OZ.AKTIF = 'E'
                                                THEN 1
                                            WHEN OZ.AKTIF = 'H'
                                                THEN 0
                                            ELSE CASE 
                                                WHEN ORG.BITTAR IS NULL
                                                    THEN 1
                                                ELSE 0
                                            END    
                                        END ISACTIVE,
                                        ROW_NUMBER() OVER (PARTITION BY OZ.OZLUKID ORDER BY ISNULL(ORG.BITTAR, '2099-12-31') DESC, ORG.BASTAR DESC) AS rn
                                FROM    TBLOZLUK OZ WITH(NOLOCK) 
                                        INNER JOIN TBLISLETMELER ISL WITH(NOLOCK) ON ISL.ISLETME_KODU = OZ.ISLETME_KODU
                                        INNER JOIN TBLSIRKET SIR WITH(NOLOCK) ON SIR.ISLETME_KODU = OZ.ISLETME_KODU
                                        INNER JOIN TBLORGGECMIS ORG WITH(NOLOCK) ON ORG.OZLUKID = OZ.OZLUKID
                                WHERE   1=1
                               ";

            // As in the Dorlevel query, the filter applies inside the CTE before rn is assigned,
            // so the chosen row is the best of the filtered history rows.
            var whereCluse = GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForWithoutPayroll(filter);

            return string.Format("WITH cte AS ({0} {1}) SELECT * FROM cte WHERE rn = 1", query, whereCluse);
        }

        /// <summary>
        /// Dates test ORG.BITTAR and the firm and company filters test ISL and SIR. Active status
        /// is a test of OZ.AKTIF alone. A null filter gives an empty string.
        /// </summary>
        private string GetMultipleAddPermissionEmployeeGridListQueryWhereClauseForWithoutPayroll(MultiplePermissionFilterDTO filter)
        {
            StringBuilder whereSqlStringBuilder = new StringBuilder();

            if (filter != null)
            {
                if (filter.JobQuitDateRangeBegin != null && filter.JobQuitDateRangeEnd != null)
                    whereSqlStringBuilder.AppendFormat("AND (CONVERT(date, ORG.BITTAR) >= '{0}' AND CONVERT(date, ORG.BITTAR) <= '{1}')", ((DateTime)filter.JobQuitDateRangeBegin).ToISO8601DateString(), ((DateTime)filter.JobQuitDateRangeEnd).ToISO8601DateString());

                if (filter.FirmCode != null && filter.FirmCode != 0)
                {
                    whereSqlStringBuilder.AppendFormat(" AND ISL.ISLETME_KODU = {0}", filter.FirmCode);

                    if (!string.IsNullOrEmpty(filter.Company))
                        whereSqlStringBuilder.AppendFormat(" AND SIR.ISYERI = {0}", ToSqlStringLiteral(filter.Company));
                }

                if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.Active)
                {
                    whereSqlStringBuilder.AppendFormat(" AND OZ.AKTIF = '{0}'", "E");
                }
                else if (filter.EmployeeActiveStatus == EmployeeActiveStatusEnum.NotActive)
                {
                    whereSqlStringBuilder.AppendFormat(" AND OZ.AKTIF = '{0}'", "H");
                }
            }

            return whereSqlStringBuilder.ToString();
        }

        public override string GenerateGetPermissionByEmployeeIdAndModelIdQuery()
        {
            // The caller binds @EmployeeId and @ModelId. Every matching view row is returned, not
            // just one.
            return "SELECT * FROM KVKK_VIEW_IZINKAYITLARI WHERE OZLUKID = @EmployeeId AND ModelId = @ModelId";
        }

        public override string GeneratePermissionExistsByEmployeeIdAndModelIdQuery()
        {
            // Same condition as the lookup above; a count above zero means a matching permission
            // exists.
            return "SELECT COUNT(*) FROM KVKK_VIEW_IZINKAYITLARI WHERE OZLUKID = @EmployeeId AND ModelId = @ModelId";
        }

        public override string CreateVersionTableQuery()
        {
            // ID is an identity starting at 1 with step 1 and is the primary key. VERSION,
            // WORKAREA and INSTALLDATE are all NOT NULL, so every insert must supply them.
            string query = @"
                CREATE TABLE [dbo].[KVKK_SCRIPT_VERSION](
					[ID] [int] IDENTITY(1,1) NOT NULL,
                    [VERSION] [varchar](50) NOT NULL,
                    [WORKAREA] [varchar] (10) NOT NULL,
                 	[INSTALLDATE] [datetime] NOT NULL,
					CONSTRAINT [PK_KVKK_SCRIPT_VERSION] PRIMARY KEY ([ID])
				)";

            return query;
        }

        public override string VersionTableExistsQuery()
        {
            // Returns 1 when KVKK_SCRIPT_VERSION exists in the dbo schema of the current database,
            // and 0 otherwise. Callers can check this before running CreateVersionTableQuery.
            return "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'KVKK_SCRIPT_VERSION' AND TABLE_SCHEMA='dbo'";
        }

        public override string GetAllWorkAreaQuery()
        {
            // Lists AREANR and NAME only for rows with DEFINED = 1.
            return "SELECT AREANR, NAME FROM L_PERSONEL WHERE DEFINED = 1";
        }

        public override string GeneratePKColumnNameQuery(string tableName)
        {
            // Joins primary-key constraints to their key columns and orders them by
            // ORDINAL_POSITION, so a composite key's columns come back in key order. The table is
            // matched by name only, with no schema test.
            return @"SELECT column_name as PRIMARYKEYCOLUMN
                        FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS AS TC
                        INNER JOIN
                            INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS KU
                                  ON TC.CONSTRAINT_TYPE = 'PRIMARY KEY' AND
                                     TC.CONSTRAINT_NAME = KU.CONSTRAINT_NAME AND
                                     KU.table_name = " + ToSqlStringLiteral(tableName) + @"
                        ORDER BY KU.TABLE_NAME, KU.ORDINAL_POSITION; ";
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any quote inside it. For example a'b
        /// becomes 'a''b', and null becomes ''.
        /// </summary>
        private static string ToSqlStringLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
