/*
 * Exposes work areas as DTOs or as select-list items. Each form has one method that takes no
 * arguments and one that takes an explicit connection string.
 */
using KVKK.Lib.Extensions;
using KVKK.Objects.Common;
using KVKK.Objects.Domain.Common;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Interfaces.Common
{
    /// <summary>
    /// Business service for BP work areas.
    /// </summary>
    public interface IWorkAreaBusiness
    {
        IList<WorkAreaDTO> GetAll();
        IList<WorkAreaDTO> GetAllWithConnectionString(string connectionString);
        IList<SelectListItemDTO> GetAllAsSelectList();
        IList<SelectListItemDTO> GetAllAsSelectListWithConnectionString(string connectionString);
    }
}
