/*
 * Holds the path, item type and optional SubType of a dependent project item.
 */
using Microsoft.Build.Evaluation;

namespace NDF.Client.Build.MsBuild
{
    public class NDFProjectSubItem
    {
        public string Item { get; set; }

        public string ItemType { get; set; }

        public string SubType { get; set; }
    }
}
