/*
 * The scalar column types take values 0 to 6, while DropDown and MultiSelect are pinned at 100 and
 * 101.
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public enum CustomColumnTypes
    {
        Integer,
        Long,
        Float,
        Decimal,
        String,
        Datetime,
        Boolean,
        DropDown = 100,
        MultiSelect = 101
    }
}
