/*
 * Defines a public class with no fields or behavior; its only member is an empty parameterless
 * constructor.
 */
using System.Security.Principal;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using Dorlevel.HR.DTO;
using Dorlevel.HR.Resource;
using System.Web;
using Dorlevel.HR.Web;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Core;

namespace Dorlevel.HR.SharedViews
{
    public class AsmLoader
    {
        public AsmLoader()
        {
        }        
    }
}
