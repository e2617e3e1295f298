/*
 * Lets a property grid edit a database connection string through the standard data connection
 * dialog, which offers SQL Server and Oracle. A CustomSettings instance is read and written
 * through its string-keyed indexer. Any other object is searched by reflection for properties that
 * carry an NSettingAttribute. For a property whose name starts with "Display", the stored string
 * lives under the same name without the prefix. The editor loads that hidden value into the
 * dialog, writes the chosen string and database type back, and returns a display form to the grid.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using Microsoft.Data.ConnectionUI;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Dorlevel.Framework.Settings;
using System.Reflection;
using System.Linq;
using Dorlevel.Common.Windows.Settings;
using System.Data.SqlClient;
using System.Data.OracleClient;
using Dorlevel.Framework.Utils.Log;

namespace Dorlevel.Common.Windows.Editors
{
    public class ConnectionStringEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Reads the current string and database type from the instance and preselects the matching
        /// source and provider. On OK it writes both back before returning the string for the grid.
        /// On cancel, or without an editor service, it returns the string read at the start, which
        /// may be the hidden value rather than the incoming one.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string connectionString;

            // The attribute may be absent; in that case the Get helpers return the incoming value.
            var attr = context.PropertyDescriptor.Attributes[typeof(NSettingAttribute)] as NSettingAttribute;
            var realPropertyName = context.PropertyDescriptor.Name;

            connectionString = context.Instance is CustomSettings ? GetConnectionStringValueFromCustomSettings(context.Instance, realPropertyName, attr, value)
                : GetConnectionStringValueFromSettings(context.Instance, realPropertyName, attr, value);

            var dbType = context.Instance is CustomSettings ? GetDbTypeValueFromCustomSettings(context.Instance)
                : GetDbTypeValueFromSettings(context.Instance);


            IWindowsFormsEditorService svc = null;
            if (provider != null)
            {
                svc = provider.GetService(typeof(IWindowsFormsEditorService))
                                      as IWindowsFormsEditorService;
            }
            if (svc != null)
            {
                var ConnectionDialog = new DataConnectionDialog();
                bool isDispChanged = false;

                ConnectionDialog.DataSources.Add(DataSource.SqlDataSource);
                ConnectionDialog.DataSources.Add(DataSource.OracleDataSource);

                // Preselecting both source and provider opens the dialog on the saved database
                // type; any type other than Oracle falls to SQL Server.
                ConnectionDialog.SelectedDataSource = GetDataSourceType(dbType);
                ConnectionDialog.SelectedDataProvider = GetDataProviderType(dbType);

                // A string that the matching builder cannot parse is not passed in, so the dialog
                // opens empty.
                ConnectionDialog.ConnectionString = ValidateConnectionString(dbType, connectionString) ? connectionString : string.Empty;

                if (DataConnectionDialog.Show(ConnectionDialog) == DialogResult.OK)
                {
                    // Only the source is mapped back, and any source other than the two that were
                    // added maps to Sql.
                    dbType = GetDbType(ConnectionDialog.SelectedDataSource);

                    if (context.Instance is CustomSettings)
                    {
                        // The database type is written before the string. The result of writing
                        // the string decides which form the grid gets back.
                        SetDbTypeValueFromCustomSettings(context.Instance, dbType);
                        isDispChanged = SetConnectionStringValueToCustomSettings(context.Instance, realPropertyName, attr, ConnectionDialog.ConnectionString);                            
                    }
                    else
                    {
                        SetDbTypeValueFromSettings(context.Instance, dbType);
                        isDispChanged = SetConnectionStringValueToSettings(context.Instance, realPropertyName, attr, ConnectionDialog.ConnectionString);                        
                    }

                    // When the string went into a hidden key or property, the grid gets the
                    // dialog's display form. Otherwise the full string is what the grid stores.
                    connectionString = (isDispChanged) ? ConnectionDialog.DisplayConnectionString : ConnectionDialog.ConnectionString;

                  // For example, "Data Source=srv;Initial Catalog=Db" has no Application Name, so
                  // ";Application Name=" and a fixed name are appended. A string that already
                  // names one is left alone. The check is case-sensitive.
                  if (dbType == NSettingDbType.Sql)
                    if (!connectionString.Contains("Application Name"))
                      connectionString += ";Application Name=NETSISWEB";
                }
            }

            return connectionString;
        }

        /// <summary>
        /// Builds a connection string builder for the database type only to see whether the string
        /// parses. A builder exception gives false, and so does any type other than Sql or Oracle.
        /// </summary>
        private static bool ValidateConnectionString(NSettingDbType dbType, string connectionString)
        {
            try
            {
                if (dbType == NSettingDbType.Sql)
                {
                    var csb = new SqlConnectionStringBuilder(connectionString);
                    return true;
                }
                else if (dbType == NSettingDbType.Oracle)
                {
                    var csb = new OracleConnectionStringBuilder(connectionString);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Maps the dialog's chosen source back to the setting enum, with Sql as the default for
        /// any other source.
        /// </summary>
        private NSettingDbType GetDbType(DataSource dataSource)
        {
            if (dataSource == DataSource.SqlDataSource)
            {
                return NSettingDbType.Sql;
            }
            else if (dataSource == DataSource.OracleDataSource)
            {
                return NSettingDbType.Oracle;
            }
            else
            {
                return NSettingDbType.Sql;
            }
        }

        /// <summary>
        /// Maps the enum to the dialog's provider; every value except Oracle picks the SQL Server
        /// provider, as GetDataSourceType below does for the source.
        /// </summary>
        private DataProvider GetDataProviderType(NSettingDbType nDbType)
        {
            switch (nDbType)
            {
                case NSettingDbType.Oracle:
                    return DataProvider.OracleDataProvider;
                case NSettingDbType.Sql:
                    return DataProvider.SqlDataProvider;
                default:
                    return DataProvider.SqlDataProvider;
            }
        }

        private DataSource GetDataSourceType(NSettingDbType nDbType)
        {
            switch (nDbType)
            {
                case NSettingDbType.Oracle:
                    return DataSource.OracleDataSource;
                case NSettingDbType.Sql:
                    return DataSource.SqlDataSource;
                default:
                    return DataSource.SqlDataSource;
            }
        }

        /// <summary>
        /// Needs a ConnectionString attribute. The name rule works like this: DisplayMainDb looks
        /// up the key MainDb, and a name without the prefix becomes an empty string. When no key
        /// matches, the incoming value is returned. The cast throws if the stored value is not a
        /// string.
        /// </summary>
        private static string GetConnectionStringValueFromCustomSettings(object instance, string propertyName, NSettingAttribute conAttr, object value)
        {
            if (conAttr != null && conAttr.Type == NSettingType.ConnectionString)
            {
                var ins = (CustomSettings)instance;
                var realPropertyName = propertyName.StartsWith("Display") ? propertyName.Replace("Display", "") : string.Empty;

                if (ins.SettingKeys.Any(t => t.Equals(realPropertyName)))
                    return (string)ins[realPropertyName];
                else
                    return (string)value;
            }
            return (string)value;
        }

        /// <summary>
        /// Uses the same name rule, but the stored string is a public property of the instance
        /// whose one NSettingAttribute is HiddenConnectionString. The first match is read; with no
        /// match, the incoming value is returned.
        /// </summary>
        private static string GetConnectionStringValueFromSettings(object instance, string propertyName, NSettingAttribute conAttr, object value)
        {
            if (conAttr != null && conAttr.Type == NSettingType.ConnectionString)
            {
                var realPropertyName = propertyName.StartsWith("Display") ? propertyName.Replace("Display", "") : string.Empty;

                var connectionStrPropertyWithAttr = instance.GetType()
                    .GetProperties()
                    .Select(p => new { p, attr = p.GetCustomAttributes(typeof(NSettingAttribute), true) })
                    .Where(e => e.attr.Length == 1 && e.p.Name.Equals(realPropertyName) &&
                        (e.attr.First() as NSettingAttribute).Type == NSettingType.HiddenConnectionString)
                        .Select(e => new { Property = e.p, Attribute = e.attr.First() as NSettingAttribute });

                if (connectionStrPropertyWithAttr.Any())
                {
                    var val = connectionStrPropertyWithAttr.First().Property.GetValue(instance, null);

                    return (string)val;
                }

                return (string)value;
            }

            return (string)value;
        }

        /// <summary>
        /// A non-null DbType key is parsed into the enum, so Enum.Parse throws on text that is
        /// neither a member name nor a number. A null key gives Sql.
        /// </summary>
        private static NSettingDbType GetDbTypeValueFromCustomSettings(object instance)
        {
            var dbType = ((CustomSettings)instance)["DbType"];

            return dbType != null ? (NSettingDbType)Enum.Parse(typeof(NSettingDbType), dbType.ToString())
                : NSettingDbType.Sql;
        }

        /// <summary>
        /// Reads the first public property whose single NSettingAttribute is DataBaseType. A null
        /// or empty value, or no such property, gives Sql.
        /// </summary>
        private static NSettingDbType GetDbTypeValueFromSettings(object instance)
        {
            var dbTypeWithAttr = instance.GetType()
                   .GetProperties()
                   .Select(p => new { p, attr = p.GetCustomAttributes(typeof(NSettingAttribute), true) })
                   .Where(e => e.attr.Length == 1 &&
                       (e.attr.First() as NSettingAttribute).Type == NSettingType.DataBaseType)
                       .Select(e => new { Property = e.p, Attribute = e.attr.First() as NSettingAttribute });

            if (dbTypeWithAttr.Any())
            {
                var val = dbTypeWithAttr.First().Property.GetValue(instance, null);

                if (val != null && !string.IsNullOrEmpty(val.ToString()))
                 return (NSettingDbType)Enum.Parse(typeof(NSettingDbType), val.ToString());
                else
                 return NSettingDbType.Sql;
            }

            return NSettingDbType.Sql;
        }

        /// <summary>
        /// Writes only when the derived key already exists, and then returns true so the caller
        /// shows the display form. Otherwise nothing is written and false is returned.
        /// </summary>
        private static bool SetConnectionStringValueToCustomSettings(object instance, string propertyName, NSettingAttribute conAttr, string connectionString)
        {
            if (conAttr != null && conAttr.Type == NSettingType.ConnectionString)
            {
                CustomSettings ins = (CustomSettings)instance;
                var realPropertyName = propertyName.StartsWith("Display") ? propertyName.Replace("Display", "") : string.Empty;

                if (ins.SettingKeys.Any(t => t.Equals(realPropertyName)))
                {
                    ins[realPropertyName] = connectionString;
                    return true;
                }
                return false;
            }
            return false;
        }

        private static bool SetConnectionStringValueToSettings(object instance, string propertyName, NSettingAttribute conAttr, string connectionString)
        {
            // Goes ahead when the attribute is missing or marks a ConnectionString. The target is
            // found with the same hidden-property search that the getter uses.
            if (conAttr == null || conAttr.Type == NSettingType.ConnectionString)
            {
                var realPropertyName = propertyName.StartsWith("Display") ? propertyName.Replace("Display", "") : string.Empty;

                var connectionStrPropertyWithAttr = instance.GetType()
                    .GetProperties()
                    .Select(p => new { p, attr = p.GetCustomAttributes(typeof(NSettingAttribute), true) })
                    .Where(e => e.attr.Length == 1 && e.p.Name.Equals(realPropertyName) &&
                        (e.attr.First() as NSettingAttribute).Type == NSettingType.HiddenConnectionString)
                        .Select(e => new { Property = e.p, Attribute = e.attr.First() as NSettingAttribute });

                if (connectionStrPropertyWithAttr.Any())
                {
                    // Stores the dialog's ConnectionString, not its display form. Returning true
                    // tells the caller to return the display form instead.
                    connectionStrPropertyWithAttr.First().Property.SetValue(instance, connectionString, null);
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Overwrites DbType only when the key holds a non-null value. The enum itself is stored,
        /// and the getter's ToString-then-parse reads it back.
        /// </summary>
        private static void SetDbTypeValueFromCustomSettings(object instance, NSettingDbType dbType)
        {
            var dbtypeKey = ((CustomSettings)instance)["DbType"];

            if (dbtypeKey != null)
                ((CustomSettings)instance)["DbType"] = dbType;
        }

        /// <summary>
        /// Writes the enum to the first DataBaseType property only when its current value is
        /// non-null, so an unset property stays unset.
        /// </summary>
        private static void SetDbTypeValueFromSettings(object instance, NSettingDbType dbType)
        {
            var dbTypeWithAttr = instance.GetType()
                   .GetProperties()
                   .Select(p => new { p, attr = p.GetCustomAttributes(typeof(NSettingAttribute), true) })
                   .Where(e => e.attr.Length == 1 &&
                       (e.attr.First() as NSettingAttribute).Type == NSettingType.DataBaseType)
                       .Select(e => new { Property = e.p, Attribute = e.attr.First() as NSettingAttribute });

            if (dbTypeWithAttr.Any())
            {
                var val = dbTypeWithAttr.First().Property.GetValue(instance, null);

                if (val != null)
                    dbTypeWithAttr.First().Property.SetValue(instance, dbType, null);
            }
        }
    }
}
