/*
 * Prepares the data layer at startup. Configure first loads and decrypts the kvkk connection
 * string into AppConfiguration, then tests the database connection. Only if both succeed does it
 * register Dapper type maps for every KVKKEntity subclass. The caller gets false on any failure,
 * so it can stop before any repository runs.
 */
using System;
using System.Configuration;
using KVKK.Lib.Configuration;
using KVKK.Lib.Helpers;
using KVKK.Lib.Logger;
using KVKK.Entity;
using System.Reflection;
using System.ComponentModel.DataAnnotations.Schema;
using Dapper;

namespace KVKK.DataAccess.Configuration
{
    public static class DALConfigurator
    {
        public static bool Configure()
        {
            try
            {
                LoadConnectionStrings();
                // Runs after the decrypted kvkk string has been stored in AppConfiguration. A
                // failed test returns false without registering the type maps.
                if (!BaseDAO.TestConnection())
                {
                    return false;
                }
            }
            catch (SettingsPropertyNotFoundException)
            {
                // A missing or empty kvkk entry returns false without logging, while any other
                // exception is logged first.
                return false;
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
                return false;
            }

            RegisterPropertyTypeMappers();

            return true;
        }

        private static void LoadConnectionStrings()
        {
            if (ConfigurationManager.ConnectionStrings["kvkk"] == null)
            {
                throw new SettingsPropertyNotFoundException("App.config dosyasında kvkk isimli connection string bulunamadı.");
            }
            if (string.IsNullOrEmpty(ConfigurationManager.ConnectionStrings["kvkk"].ConnectionString))
            {
                throw new SettingsPropertyNotFoundException("App.config dosyasında kvkk isimli connection string bulunamadı.");
            }

            var dbPasswordDecrypted = ConnectionStringHelper.DecryptPassword(ConfigurationManager.ConnectionStrings["kvkk"].ConnectionString);
            AppConfiguration.ConnectionStrings["kvkk"] = dbPasswordDecrypted;
        }

        /// <summary>
        /// Maps a result column to a property. The first property whose ColumnAttribute name equals
        /// the column exactly, with case counted, wins. For example, column "EMP_ID" maps to a
        /// property marked [Column("EMP_ID")]. Otherwise the property is looked up by the column
        /// name itself, which may return null.
        /// </summary>
        private static Func<Type, string, PropertyInfo> _propertyMapper = new Func<Type, string, PropertyInfo>((type, columnName) =>
        {
            var propInfos = type.GetProperties();

            foreach (var propInfo in propInfos)
            {
                var ca = propInfo.GetCustomAttribute<ColumnAttribute>();
                if (ca != null && columnName.Equals(ca.Name))
                {
                    return propInfo;
                }
            }
            return type.GetProperty(columnName);
        });

        private static void RegisterPropertyTypeMappers()
        {
            // Each subclass gets its own CustomPropertyTypeMap through SqlMapper.SetTypeMap, which
            // replaces Dapper's default name matching for that type.
            var classTypes = ReflectionHelper.GetSubClassesOfType<KVKKEntity>();
            foreach (var classType in classTypes)
            {
                var ctm = new CustomPropertyTypeMap(classType, (type, columnName) =>
                {
                    return _propertyMapper(type, columnName);
                });
                SqlMapper.SetTypeMap(classType, ctm);
            }
        }
    }
}
