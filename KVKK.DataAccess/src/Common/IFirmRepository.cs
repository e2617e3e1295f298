/*
 * Declares the parameterless firm listings for the Dorlevel, BP and Logo sources.
 */
using KVKK.Entity.Common;
using System.Collections.Generic;

namespace KVKK.DataAccess.Common
{
    public interface IFirmRepository : IRepository
    {
        IList<FirmEntity> GetAllForDorlevel();
        IList<FirmEntity> GetAllForBP();
        IList<FirmEntity> GetAllForLogo();
    }
}
