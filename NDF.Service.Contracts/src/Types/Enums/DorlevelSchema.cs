/*
 * Enum of schemas, each tagged with a DorlevelSchemaString attribute that holds a brace-wrapped
 * token.
 */
namespace NDF.Service.Contracts.Types.Enums
{
    public enum DorlevelSchema
    {
        [DorlevelSchemaString("{Dorlevel}")]
        Dorlevel,
        [DorlevelSchemaString("{TEMELSET}")]
        BasicSetCompany,
        [DorlevelSchemaString("{HR}")]
        HR,
        [DorlevelSchemaString("{CRM}")]
        CRM,
        [DorlevelSchemaString("{B2B}")]
        B2B,
        /// <summary>
        /// Other is fixed at 99, while the members above it take 0 through 4 in declaration order,
        /// so adding members before it does not change its value.
        /// </summary>
        [DorlevelSchemaString("")]
        Other = 99
    }
}
