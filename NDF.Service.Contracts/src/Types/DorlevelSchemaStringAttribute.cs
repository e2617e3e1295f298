using System;

namespace NDF.Service.Contracts.Types
{
    /// <summary>
    /// No AttributeUsage is declared, so the attribute is allowed on any target, though only
    /// DorlevelSchema fields are read.
    /// </summary>
    public class DorlevelSchemaStringAttribute : Attribute
    {
        public string SchemaString { get; private set; }

        public DorlevelSchemaStringAttribute(string schemaStr)
        {
            this.SchemaString = schemaStr;
        }
    }
}
