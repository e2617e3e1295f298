using KVKK.Objects.Domain.Settings;
using System.Data;

namespace KVKK.Lib.Helpers
{
    /// <summary>
    /// Holds the default anonymisation masks (KVKK_ANONIMTANIMLAR) for fields whose catalog entry
    /// gives no mask of its own, chosen by the column's type.
    /// </summary>
    public static class AnonymousDefinitionHelper
    {
        private static AnonymousDefinitionDTO _definition;

        public static bool IsInitialized => _definition != null;

        public static void Init(AnonymousDefinitionDTO definition)
        {
            _definition = definition;
        }

        public static void ClearCache()
        {
            _definition = null;
        }

        /// <summary>Text mask for strings, numeric mask for numbers, date mask for dates; null when not initialised.</summary>
        public static object GetMaskByColumnType(DbType columnType)
        {
            if (_definition == null)
            {
                return null;
            }
            switch (columnType)
            {
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                    return _definition.DateMask;
                case DbType.Byte:
                case DbType.SByte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Single:
                case DbType.Currency:
                case DbType.VarNumeric:
                    return _definition.NumericMask;
                default:
                    return _definition.TextMask;
            }
        }
    }
}
