// Stand-in for Telerik.Web.Mvc's GroupDescriptor (not served): one grouping of a grid request,
// deserialised from the REST API's "group" query parameter.
using System.ComponentModel;

namespace Telerik.Web.Mvc
{
    public class GroupDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }
}
