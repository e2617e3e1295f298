/*
 * Declares version storage: checking whether its table exists, creating it, saving records,
 * listing them and reading the latest.
 */
using System;
using System.Collections.Generic;
using KVKK.Entity.File;

namespace KVKK.DataAccess.Version
{
    public interface IVersionRepository : IRepository
    {
        bool VersionTableExists();

        void CreateVersionTable();

        int Save(VersionEntity entity);

        IList<VersionEntity> GetAll();

        VersionEntity GetLatest();
    }
}
