/*
 * Contract for objects that carry an expansion depth and lists of expand and field names.
 */
using System.Collections.Generic;

namespace KVKK.Objects.Common
{
    public interface IExpandable
    {
        bool ExpandLevelFull { get; set; }

        int ExpandLevel { get; set; }

        IList<string> Expand { get; set; }

        IList<string> Fields { get; set; }
    }
}
