/*
 * Declares an empty public class with no members or state.
 */
using System.Web.Mvc;

namespace UIBoilerplate.Semantic
{
    public class SemanticUIAssemblyClass
    {
    }
}
