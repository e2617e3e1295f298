/*
 * Declares permission storage. It covers lookups by id or by employee and model, an existence
 * check, save, update and delete. It also declares grid queries for each data source,
 * anonymization of an employee's data, retrieval of the mask to apply, and permission log writes.
 */
using KVKK.Entity.Permission;
using KVKK.Lib.ExceptionModel;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;

namespace KVKK.DataAccess.Permission
{
    public interface IPermissionRepository : IRepository
    {
        PermissionEntity GetById(int id);

        /// <summary>
        /// An employee and model pair identifies a permission, and Exists takes the same pair.
        /// </summary>
        PermissionEntity Get(string employeeId, int modelId);

        bool Exists(string employeeId, int modelId);

        IList<PermissionEntity> GetAll();

        IList<PermissionEntity> GetByEmployeeId(string employeeId);

        int Save(PermissionEntity entity);

        void Update(PermissionEntity entity);

        void Delete(PermissionEntity entity);

        /// <summary>
        /// The anonym grid methods share PermissionFilterDTO and PermissionAnonymGridEntity and
        /// differ only by source variant, despite one being named Generate.
        /// </summary>
        IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForDorlevel(PermissionFilterDTO permissionFilter);

        IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForDorlevelHrWithPayroll(PermissionFilterDTO permissionFilter);

        IList<PermissionAnonymGridEntity> GeneratePermissionAnonymGridForTigerHrWithPayroll(PermissionFilterDTO permissionFilter);

        IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForBP(PermissionFilterDTO permissionFilter);

        IList<PermissionAnonymGridEntity> GetPermissionAnonymGridForWithoutPayroll(PermissionFilterDTO permissionFilter);

        /// <summary>
        /// The multiple-permission grids take MultiplePermissionFilterDTO and return
        /// MultiplePermissionGridEntity rows, again one per source variant.
        /// </summary>
        IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForDorlevel(MultiplePermissionFilterDTO permissionFilter);

        IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForBP(MultiplePermissionFilterDTO permissionFilter);

        IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForWithoutPayroll(MultiplePermissionFilterDTO permissionFilter);

        IList<MultiplePermissionGridEntity> GetMultiplePermissionGridForTigeHrWithPayroll(MultiplePermissionFilterDTO permissionFilter);

        /// <summary>
        /// The mask is typed as object, and the DataPlaceholderModel describes what is to be masked
        /// for the employee.
        /// </summary>
        void MakeAnonymous(string employeeId, object mask, DataPlaceholderModel model);

        string GetAnonymousMask(FirstItemModel firstItemModel);

        void SaveLog(PermissionLogEntity entity);
    }
}
