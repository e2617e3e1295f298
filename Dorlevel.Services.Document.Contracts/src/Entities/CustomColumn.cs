/*
 * Describes a user-defined column: its name, type, limits and default value, and it can make a
 * CustomColumnValue that carries its type and id. The default, minimum and maximum are each kept
 * as one text field (DefaultValue, MinValue, MaxValue), and only these text fields and the plain
 * members marked DataMember are serialized. The typed properties read or write that text only when
 * ColumnType matches their type, and the *String properties go through private Get/Set methods
 * that switch on ColumnType. Set ColumnType before assigning or reading any value, because every
 * conversion depends on it. Dates use the text pattern "dd.MM.yyyy HH:mm:ss" and booleans use "1"
 * and "0".
 */
using Dorlevel.Framework.Entity;
using Dorlevel.Services.Document.Contracts.Enums;
using System;
using System.Runtime.Serialization;

namespace Dorlevel.Services.Document.Contracts.Entities
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, including the internal text
    /// fields, so the typed and *String views never travel and are rebuilt from text after
    /// deserialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CustomColumn : NEntity
    {
        /// <summary>
        /// All typed properties work the same way. The getter parses the shared text only for the
        /// matching ColumnType and returns null otherwise. int.Parse throws on text that is not a
        /// whole number or is out of range, for example "3000000000". The setter ignores null and
        /// any other column type, so assigning null never clears a stored value.
        /// </summary>
        public int? DefaultValueInteger
        {
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Integer
                    ? (int?)int.Parse(DefaultValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Integer)
                    DefaultValue = value.ToString();
            }
        }

        /// <summary>
        /// This is the integer view of MaxValue. Parsing and validation work as in
        /// DefaultValueInteger.
        /// </summary>
        public int? MaxValueInteger
        {
            get
            {
                return !string.IsNullOrEmpty(MaxValue) && ColumnType == CustomColumnTypes.Integer
                    ? (int?)int.Parse(MaxValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Integer)
                    MaxValue = value.ToString();
            }
        }

        /// <summary>
        /// This is the integer view of MinValue. Nothing here checks that it is at most
        /// MaxValueInteger.
        /// </summary>
        public int? MinValueInteger
        {
            get
            {
                return !string.IsNullOrEmpty(MinValue) && ColumnType == CustomColumnTypes.Integer
                    ? (int?)int.Parse(MinValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Integer)
                    MinValue = value.ToString();
            }
        }

        /// <summary>
        /// This is the Long-column view of DefaultValue. A value that fits in long but not in int,
        /// such as 3000000000, parses here but would throw through the Integer properties.
        /// </summary>
        public long? DefaultValueLong
        {
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Long
                    ? (long?)long.Parse(DefaultValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Long)
                    DefaultValue = value.ToString();
            }
        }

        public long? MaxValueLong
        {
            get
            {
                return !string.IsNullOrEmpty(MaxValue) && ColumnType == CustomColumnTypes.Long
                    ? (long?)long.Parse(MaxValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Long)
                    MaxValue = value.ToString();
            }
        }

        public long? MinValueLong
        {
            get
            {
                return !string.IsNullOrEmpty(MinValue) && ColumnType == CustomColumnTypes.Long
                    ? (long?)long.Parse(MinValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Long)
                    MinValue = value.ToString();
            }
        }

        /// <summary>
        /// Parse and ToString take no format provider, so they use the current culture. Text
        /// written as "1.5" under one culture may not read back under a culture whose decimal
        /// separator is a comma.
        /// </summary>
        public decimal? DefaultValueDecimal
        {
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Decimal
                    ? (decimal?)decimal.Parse(DefaultValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Decimal)
                    DefaultValue = value.ToString();
            }
        }

        public decimal? MaxValueDecimal
        {
            get
            {
                return !string.IsNullOrEmpty(MaxValue) && ColumnType == CustomColumnTypes.Decimal
                    ? (decimal?)decimal.Parse(MaxValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Decimal)
                    MaxValue = value.ToString();
            }
        }

        public decimal? MinValueDecimal
        {
            get
            {
                return !string.IsNullOrEmpty(MinValue) && ColumnType == CustomColumnTypes.Decimal
                    ? (decimal?)decimal.Parse(MinValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Decimal)
                    MinValue = value.ToString();
            }
        }

        /// <summary>
        /// This is the Float-column view of DefaultValue. Like the decimal properties, it depends
        /// on the current culture.
        /// </summary>
        public float? DefaultValueFloat
        {
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Float
                    ? (float?)float.Parse(DefaultValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Float)
                    DefaultValue = value.ToString();
            }
        }

        public float? MaxValueFloat
        {
            get
            {
                return !string.IsNullOrEmpty(MaxValue) && ColumnType == CustomColumnTypes.Float
                    ? (float?)float.Parse(MaxValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Float)
                    MaxValue = value.ToString();
            }
        }

        public float? MinValueFloat
        {
            get
            {
                return !string.IsNullOrEmpty(MinValue) && ColumnType == CustomColumnTypes.Float
                    ? (float?)float.Parse(MinValue)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Float)
                    MinValue = value.ToString();
            }
        }

        /// <summary>
        /// Reads with the exact pattern "dd.MM.yyyy HH:mm:ss". Text in any other shape makes
        /// ParseExact throw.
        /// </summary>
        public DateTime? DefaultValueDateTime
        {
            // A null format provider makes ParseExact use the current culture.
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Datetime
                    ? (DateTime?)DateTime.ParseExact(DefaultValue, "dd.MM.yyyy HH:mm:ss", null)
                    : null;
            }
            // Only whole seconds are stored. Fractions are lost, so 12:30:45.900 reads back as
            // 12:30:45.
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Datetime)
                    DefaultValue = value.Value.ToString("dd.MM.yyyy HH:mm:ss");
            }
        }

        /// <summary>
        /// The maximum date uses the same exact pattern, and its getter throws on text in any other
        /// shape.
        /// </summary>
        public DateTime? MaxValueDateTime
        {
            get
            {
                return !string.IsNullOrEmpty(MaxValue) && ColumnType == CustomColumnTypes.Datetime
                    ? (DateTime?)DateTime.ParseExact(MaxValue, "dd.MM.yyyy HH:mm:ss", null)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Datetime)
                    MaxValue = value.Value.ToString("dd.MM.yyyy HH:mm:ss");
            }
        }

        /// <summary>
        /// The minimum date is stored the same way. Nothing compares it with MaxValueDateTime.
        /// </summary>
        public DateTime? MinValueDateTime
        {
            get
            {
                return !string.IsNullOrEmpty(MinValue) && ColumnType == CustomColumnTypes.Datetime
                    ? (DateTime?)DateTime.ParseExact(MinValue, "dd.MM.yyyy HH:mm:ss", null)
                    : null;
            }
            set
            {
                if (value != null && ColumnType == CustomColumnTypes.Datetime)
                    MinValue = value.Value.ToString("dd.MM.yyyy HH:mm:ss");
            }
        }

        /// <summary>
        /// Only the text "1" reads as true. Any other non-empty text, such as "0" or "true", reads
        /// as false, and empty text gives null.
        /// </summary>
        public bool? DefaultValueBoolean
        {
            get
            {
                return !string.IsNullOrEmpty(DefaultValue) && ColumnType == CustomColumnTypes.Boolean
                    ? DefaultValue == "1" ? true : false
                    : (bool?) null;
            }
            set
            {
                // The setter writes "1" or "0". These are the only forms the getter treats as
                // meaningful.
                if (value != null && ColumnType == CustomColumnTypes.Boolean)
                    DefaultValue = value.Value ? "1" : "0";
            }
        }

        [DataMember]
        public Dropdown DropDown { get; set; }

        [DataMember]
        public int? WorkspaceId { get; set; }

        [DataMember]
        public int? Id { get; set; }

        /// <summary>
        /// This is the untyped text view of the default. The setter parses the text by ColumnType
        /// and stores it through the typed property. The getter reads it back the same way, so the
        /// text comes back in its standard form.
        /// </summary>
        public string DefaultValueString 
        {
            get
            {
                return GetDefaultValue();
            }
            set
            {
                SetDefaultValue(value);
                
            }
        }

        /// <summary>
        /// Boolean, DropDown and MultiSelect columns have no maximum. Assigning to this property
        /// for them does nothing, and reading it returns the raw stored text.
        /// </summary>
        public string MaxValueString
        {
            get
            {
                return GetMaxValue();
            }
            set
            {
                SetMaxValue(value);
            }
        }

        /// <summary>
        /// This text view of the minimum follows the same rules as MaxValueString.
        /// </summary>
        public string MinValueString
        {
            get
            {
                return GetMinValue();
            }
            set
            {
                SetMinValue(value);
            }
        }

        /// <summary>
        /// Frontend tarafında gösterilecek ad
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Backend tarafında gösterilecek ad
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// When ColumnType is null, every typed getter returns null, every string setter ignores
        /// its input, and the string getters return the raw text.
        /// </summary>
        [DataMember]
        public CustomColumnTypes? ColumnType { get; set; }

        /// <summary>
        /// This is the single stored text behind all typed defaults. It is internal, so code
        /// outside the assembly reaches it only through the typed or *String properties.
        /// </summary>
        [DataMember]
        internal string DefaultValue { get; set; }

        [DataMember]
        public int? DropDownId { get; set; }

        [DataMember]
        public int? MinLength { get; set; }

        [DataMember]
        public int? MaxLength { get; set; }

        /// <summary>
        /// This stored text lies behind the minimum views. Its format depends on ColumnType in the
        /// same way as DefaultValue.
        /// </summary>
        [DataMember]
        internal string MinValue { get; set; }

        [DataMember]
        internal string MaxValue { get; set; }

        [DataMember] public string ColumnFormat { get; set; }


        /// <summary>
        /// EID has only a getter and mirrors Id as text, so Id 42 gives "42".
        /// </summary>
        [DataMember]
        public override string EID { get { return Id.ToString(); } }

        /// <summary>
        /// CustomColumnValue modeline dönüştürür.
        /// </summary>
        public CustomColumnValue CreateCustomColumnValueInstance()
        {
            // Only ColumnType and CustomColumnId are set here. If Id is null, CustomColumnId is
            // null too.
            var instance = new CustomColumnValue()
            {
                ColumnType = this.ColumnType,
                CustomColumnId = this.Id
            };
            return instance;
        }

        /// <summary>
        /// Each numeric branch parses the text and then assigns through the typed setter, which
        /// formats it again. For an Integer column, " 042 " parses to 42 and is stored as "42". A
        /// parse failure throws before anything is assigned, so the old DefaultValue stays.
        /// int.Parse(null) throws, so null cannot clear a numeric default.
        /// </summary>
        private void SetDefaultValue(string value)
        {
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    DefaultValueInteger = int.Parse(value);
                    break;
                case CustomColumnTypes.Long:
                    DefaultValueLong = long.Parse(value);
                    break;
                case CustomColumnTypes.Float:
                    DefaultValueFloat = float.Parse(value);
                    break;
                case CustomColumnTypes.Decimal:
                    DefaultValueDecimal = decimal.Parse(value);
                    break;
                case CustomColumnTypes.String:
                    // String columns store the text as given, and that includes null.
                    DefaultValue = value;
                    break;
                case CustomColumnTypes.Datetime:
                    DefaultValueDateTime = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", null);
                    break;
                case CustomColumnTypes.Boolean:
                    // Any text other than "1" is stored as "0", so "yes" becomes false.
                    DefaultValueBoolean = value == "1" ? true : false;
                    break;
                // DropDown and MultiSelect defaults are dropped, and an unknown or null ColumnType
                // matches no case either.
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }
        }

        /// <summary>
        /// This works like SetDefaultValue, except that Boolean columns also ignore a maximum.
        /// </summary>
        private void SetMaxValue(string value)
        {
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    MaxValueInteger = int.Parse(value);
                    break;
                case CustomColumnTypes.Long:
                    MaxValueLong = long.Parse(value);
                    break;
                case CustomColumnTypes.Float:
                    MaxValueFloat = float.Parse(value);
                    break;
                case CustomColumnTypes.Decimal:
                    MaxValueDecimal = decimal.Parse(value);
                    break;
                case CustomColumnTypes.String:
                    MaxValue = value;
                    break;
                case CustomColumnTypes.Datetime:
                    MaxValueDateTime = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", null);
                    break;
                // A Boolean maximum is dropped, so MaxValue keeps its earlier text.
                case CustomColumnTypes.Boolean:
                    break;
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }
        }

        /// <summary>
        /// This works like SetMaxValue but writes MinValue through the typed Min properties.
        /// </summary>
        private void SetMinValue(string value)
        {
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    MinValueInteger = int.Parse(value);
                    break;
                case CustomColumnTypes.Long:
                    MinValueLong = long.Parse(value);
                    break;
                case CustomColumnTypes.Float:
                    MinValueFloat = float.Parse(value);
                    break;
                case CustomColumnTypes.Decimal:
                    MinValueDecimal = decimal.Parse(value);
                    break;
                case CustomColumnTypes.String:
                    MinValue = value;
                    break;
                case CustomColumnTypes.Datetime:
                    MinValueDateTime = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", null);
                    break;
                case CustomColumnTypes.Boolean:
                    break;
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }
        }

        /// <summary>
        /// The empty check comes first. After it, each typed getter for the matching type returns a
        /// value, so the .Value calls below cannot meet null. They can still throw if the stored
        /// text fails to parse, for example a date arriving by deserialization in another shape.
        /// </summary>
        private string GetDefaultValue()
        {
            if (string.IsNullOrEmpty(DefaultValue))
                return null;
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    // Formatting the parsed number gives its standard form, so stored "007" is
                    // read as "7".
                    return DefaultValueInteger.Value.ToString();
                case CustomColumnTypes.Long:
                    return DefaultValueLong.Value.ToString();
                case CustomColumnTypes.Float:
                    return DefaultValueFloat.Value.ToString();
                case CustomColumnTypes.Decimal:
                    return DefaultValueDecimal.Value.ToString();
                case CustomColumnTypes.String:
                    return DefaultValue;
                case CustomColumnTypes.Datetime:
                    return DefaultValueDateTime.Value.ToString("dd.MM.yyyy HH:mm:ss");
                case CustomColumnTypes.Boolean:
                    // Stored text other than "1" is reported as "0".
                    return DefaultValueBoolean.Value ? "1" : "0";
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }

            // DropDown, MultiSelect and a null ColumnType reach this line. It returns the raw
            // stored text, which only deserialization can have filled, because the setter never
            // writes these types.
            return DefaultValue;
        }

        /// <summary>
        /// This works like GetDefaultValue, but a Boolean column has no case here and falls through
        /// to the raw MaxValue text.
        /// </summary>
        private string GetMaxValue()
        {
            if (string.IsNullOrEmpty(MaxValue))
                return null;
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    return MaxValueInteger.Value.ToString();
                case CustomColumnTypes.Long:
                    return MaxValueLong.Value.ToString();
                case CustomColumnTypes.Float:
                    return MaxValueFloat.Value.ToString();
                case CustomColumnTypes.Decimal:
                    return MaxValueDecimal.Value.ToString();
                case CustomColumnTypes.String:
                    return MaxValue;
                case CustomColumnTypes.Datetime:
                    return MaxValueDateTime.Value.ToString("dd.MM.yyyy HH:mm:ss");
                case CustomColumnTypes.Boolean:
                    break;
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }

            // This returns the raw stored text for Boolean, DropDown, MultiSelect and a null
            // ColumnType.
            return MaxValue;
        }

        /// <summary>
        /// This mirrors GetMaxValue for MinValue, and a Boolean column also returns the raw text.
        /// </summary>
        private string GetMinValue()
        {
            if (string.IsNullOrEmpty(MinValue))
                return null;
            switch (ColumnType)
            {
                case CustomColumnTypes.Integer:
                    return MinValueInteger.Value.ToString();
                case CustomColumnTypes.Long:
                    return MinValueLong.Value.ToString();
                case CustomColumnTypes.Float:
                    return MinValueFloat.Value.ToString();
                case CustomColumnTypes.Decimal:
                    return MinValueDecimal.Value.ToString();
                case CustomColumnTypes.String:
                    return MinValue;
                case CustomColumnTypes.Datetime:
                    return MinValueDateTime.Value.ToString("dd.MM.yyyy HH:mm:ss");
                case CustomColumnTypes.Boolean:
                    break;
                case CustomColumnTypes.DropDown:
                    break;
                case CustomColumnTypes.MultiSelect:
                    break;
            }

            // This line is reached for the same column types as in GetMaxValue. A String column
            // returns its text earlier, inside the switch.
            return MinValue;
        }
    }
}
