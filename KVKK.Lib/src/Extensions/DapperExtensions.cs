/*
 * Wraps Dapper's Query and Execute. When AppConfiguration.ProductType is BP or TigerHRWithPayroll,
 * every $V(Firm) token in the SQL is replaced with AppConfiguration.WorkArea before it runs. For
 * those same product types, NQuery also passes the mapped rows through ConvertStrings. Both
 * methods read the static configuration on every call, so it must be set before the first query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Dapper;
using KVKK.Lib.Configuration;
using KVKK.Lib.Helpers;
using TurkishConvertor = EReceteImzala.Helpers.TurkishConvertor;
using KVKK.Objects.Enums;

namespace KVKK.Lib.Extensions
{
    /// <summary>
    /// Dapper extensions
    /// </summary>
    public static class DapperExtensions
    {
        /// <summary>
        /// secondary query
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cnn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="buffered"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static IEnumerable<T> NQuery<T>(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null)
        {
            if (AppConfiguration.ProductType == ProductTypeEnum.BP || AppConfiguration.ProductType == ProductTypeEnum.TigerHRWithPayroll)
            {
                // string.Replace swaps every occurrence, so with WorkArea "012" the text
                // T_$V(Firm)_X becomes T_012_X. SQL without the token passes through unchanged.
                sql = sql.Replace("$V(Firm)", AppConfiguration.WorkArea);
            }
            // Both return paths call ToList on this result, so all rows are read before NQuery
            // returns, even when buffered is false.
            var result = SqlMapper.Query<T>(cnn, sql, param, transaction, buffered, commandTimeout, commandType);

            if (AppConfiguration.ProductType == ProductTypeEnum.BP ||
                AppConfiguration.ProductType == ProductTypeEnum.TigerHRWithPayroll)
            {
                return ConvertStrings(result.ToList());
            }

            return result.ToList();
        }

        /// <summary>
        /// Converts strings to turkish
        /// </summary>
        /// <typeparam name="T">Model</typeparam>
        /// <param name="objects">Items to convert</param>
        /// <returns>Converted objects</returns>
        private static IEnumerable<T> ConvertStrings<T>(IList<T> objects)
        {
            // Properties are looked up once per type, and each string property is rewritten in
            // place on every row. The same list comes back with its items changed, and an empty
            // list comes back untouched.
            foreach (var propertyInfo in (typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.PropertyType == typeof(string) && x.CanRead && x.CanWrite)))
            {
                foreach (var @object in objects)
                {
                    var value = TurkishConvertor.ConvertToTurkish((string)propertyInfo.GetValue(@object));
                    propertyInfo.SetValue(@object, value);
                }
            }

            return objects;
        }

        /// <summary>
        /// Execute sql
        /// </summary>
        /// <param name="cnn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <param name="commandTimeout"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public static int NExecute(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            if (AppConfiguration.ProductType == ProductTypeEnum.BP || AppConfiguration.ProductType == ProductTypeEnum.TigerHRWithPayroll)
            {
                // This is the same token substitution as NQuery. No string conversion follows, and
                // Dapper's affected-row count is returned.
                sql = sql.Replace("$V(Firm)", AppConfiguration.WorkArea);
            }
            return SqlMapper.Execute(cnn, sql, param, transaction, commandTimeout, commandType);
        }
    }
}
