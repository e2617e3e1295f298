/*
 * Holds one custom column's value for a document as a single string, Value, and exposes typed
 * views of it chosen by ColumnType. Each typed getter parses Value only when ColumnType matches
 * its type and returns null otherwise. Each setter writes into Value only under the same match,
 * and otherwise leaves Value unchanged. ValueText reads and writes the raw string whatever the
 * type, so ColumnType must be set before any typed accessor is used.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Services.Document.Contracts.Enums;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class CustomColumnValue : NEntity
{
    /// <summary>
    /// Only code in this assembly can create instances.
    /// </summary>
    internal CustomColumnValue()
    {
    }

    [DataMember] internal int? DocumentId { get; set; }

    [DataMember] public int? CustomColumnId { get; set; }

    [DataMember] internal string Value { get; set; }

    /// <summary>
    /// Reading or writing any typed accessor while this is null throws InvalidOperationException,
    /// because each one reads ColumnType.Value.
    /// </summary>
    [DataMember] public CustomColumnTypes? ColumnType { get; internal set; }

    public int? ValueInteger
    {
        get { return ColumnType.Value != CustomColumnTypes.Integer ? null : (int?)int.Parse(Value); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Integer) Value = value.ToString();
        }
    }

    public long? ValueLong
    {
        get { return ColumnType.Value != CustomColumnTypes.Long ? null : (long?)long.Parse(Value); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Long) Value = value.ToString();
        }
    }

    public decimal? ValueDecimal
    {
        // decimal.Parse and the setter's ToString both use the current culture, so the stored text
        // reads back correctly only under the same culture's number format; the float accessor
        // behaves the same way.
        get { return ColumnType.Value != CustomColumnTypes.Decimal ? null : (decimal?)decimal.Parse(Value); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Decimal) Value = value.ToString();
        }
    }

    public float? ValueFloat
    {
        get { return ColumnType.Value != CustomColumnTypes.Float ? null : (float?)float.Parse(Value); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Float) Value = value.ToString();
        }
    }

    public DateTime? ValueDateTime
    {
        get
        {
            // Parsing uses exactly the pattern the setter writes, day first with a 24-hour clock,
            // and the null provider means the current culture is used.
            return ColumnType.Value != CustomColumnTypes.Datetime
                ? null
                : (DateTime?)DateTime.ParseExact(Value, "dd.MM.yyyy HH:mm:ss", null);
        }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Datetime)
                Value = value.Value.ToString("dd.MM.yyyy HH:mm:ss");
        }
    }

    public bool? ValueBoolean
    {
        // Only the exact string "1" reads as true; any other stored text reads as false.
        get { return ColumnType.Value != CustomColumnTypes.Boolean ? null : (bool?)(Value == "1"); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.Boolean) Value = value.Value ? "1" : "0";
        }
    }

    public int? ValueDropDown
    {
        get { return ColumnType.Value != CustomColumnTypes.DropDown ? null : (int?)int.Parse(Value); }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.DropDown) Value = value.Value.ToString();
        }
    }

    public int[] ValueMultiSelect
    {
        get
        {
            // Values are stored as comma-separated integers with spaces trimmed on read, so "3, 7"
            // reads as [3, 7], and the setter writes that array back as "3,7".
            return ColumnType.Value != CustomColumnTypes.MultiSelect
                ? null
                : Value.Split(',').Select(d => int.Parse(d.Trim())).ToArray();
        }
        set
        {
            if (value.Assigned() && ColumnType.Value == CustomColumnTypes.MultiSelect)
                Value = string.Join(",", value.Select(i => i.ToString()).ToArray());
        }
    }

    public string ValueText
    {
        get { return Value; }
        set { Value = value; }
    }

    [DataMember] internal int? CreateUserId { get; set; }

    [DataMember] internal DateTime? CreateDate { get; set; }

    [DataMember] internal int? UpdateUserId { get; set; }

    [DataMember] internal DateTime? UpdateDate { get; set; }

    [DataMember]
    public override string EID
    {
        get { return CustomColumnId.ToString(); }
    }
}
}
