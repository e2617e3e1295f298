/*
 * Holds the single shared query generator, which Init chooses from the database type. Instance is
 * null until Init runs, and any type other than SqlServer throws.
 */
using KVKK.Entity;
using KVKK.Objects.Domain;
using KVKK.Objects.Enums;
using System;

namespace KVKK.Lib.SqlQueryGenerator
{
    public static class SqlQueryGenerator
    {
        public static BaseSqlQueryGenerator Instance { get; private set; }

        public static void Init(DatabaseTypeEnum databaseType)
        {
            if (databaseType == DatabaseTypeEnum.SqlServer)
            {
                Instance = new SqlServerSqlQueryGenerator();
            }
            else
            {
                throw new Exception("Geçersiz veritabanı tipi");
            }
        }
    }
}
