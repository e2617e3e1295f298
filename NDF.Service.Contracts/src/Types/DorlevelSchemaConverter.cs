/*
 * Converts between NDFTemplateType, DorlevelSchema and schema strings, using maps built once at
 * type initialization. The template map comes from DorlevelSchemaAttribute on template fields, and
 * the string maps come from DorlevelSchemaStringAttribute on schema fields. The schema and string
 * pair is kept in both directions, while templates map one way only. Lookups never add entries:
 * GetSchemaString returns null for an unknown schema, and the other two fall back to
 * DorlevelSchema.Other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Utils.Extensions;
using NDF.Service.Contracts.Types.Enums;

namespace NDF.Service.Contracts.Types
{
    public sealed class DorlevelSchemaConverter
    {
        private static Dictionary<DorlevelSchema, string> _stringsForSchema;

        private static Dictionary<string, DorlevelSchema> _schemaForStrings;

        private static Dictionary<NDFTemplateType, DorlevelSchema> _schemaForTemplates;

        static DorlevelSchemaConverter()
        {
            _stringsForSchema = new Dictionary<DorlevelSchema, string>();
            _schemaForStrings = new Dictionary<string, DorlevelSchema>();
            _schemaForTemplates = new Dictionary<NDFTemplateType, DorlevelSchema>();

            LoadDefinitions();
        }

        private static void LoadDefinitions()
        {
            Type templateType = typeof(NDFTemplateType);

            // Pass one fills the template map; GetMembers also yields non-field members, which
            // cannot carry this field-only attribute.
            foreach (var member in templateType.GetMembers())
            {
                DorlevelSchemaAttribute attr = member.GetCustomAttributes(typeof(DorlevelSchemaAttribute), false).OfType<DorlevelSchemaAttribute>().SingleOrDefault();

                if (attr.Assigned())
                    _schemaForTemplates.Add((NDFTemplateType)Enum.Parse(templateType, member.Name), attr.Schema);
            }

            // Pass two builds both string maps from the schema enum's own fields.
            Type schemaType = typeof(DorlevelSchema);
        		foreach(var member in schemaType.GetMembers())
	            {
		                DorlevelSchemaStringAttribute attr = member.GetCustomAttributes(typeof(DorlevelSchemaStringAttribute), false).OfType<DorlevelSchemaStringAttribute>().SingleOrDefault();
		
		            if (attr.Assigned())
		            {
			                    DorlevelSchema schema  = (DorlevelSchema)Enum.Parse(schemaType, member.Name);
			                    // Both maps use Add, so two schemas sharing a string, or a null
			                    // string used as a key in the reverse map, throw inside the static
			                    // constructor.
			                    _stringsForSchema.Add(schema, attr.SchemaString);
			                    _schemaForStrings.Add(attr.SchemaString, schema);
			            }
	                }
        }

        public static string GetSchemaString(DorlevelSchema schema)
        {
            string schemaStr = null;
            _stringsForSchema.TryGetValue(schema, out schemaStr);
            return schemaStr;
        }

        /// <summary>
        /// Matching uses the dictionary's default comparer, so it is exact and case-sensitive; a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public static DorlevelSchema GetSchemaFromString(string schema)
        {
            DorlevelSchema schemaType = DorlevelSchema.Other;
            // On a miss the out value is reset to default, so Other is set again afterwards.
            if (!_schemaForStrings.TryGetValue(schema, out schemaType))
                schemaType = DorlevelSchema.Other;
            return schemaType;
        }

        public static DorlevelSchema GetSchemaFromTemplate(NDFTemplateType template)
        {
            DorlevelSchema schemaType = DorlevelSchema.Other;
            // On a miss the out value becomes the enum default as well, so Other is set again.
            if (!_schemaForTemplates.TryGetValue(template, out schemaType))
                schemaType = DorlevelSchema.Other;
            return schemaType;
        }
    }
}
