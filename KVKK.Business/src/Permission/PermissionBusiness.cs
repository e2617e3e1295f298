/*
 * Manages an employee's per-model permission records: it reads them as DTOs enriched with catalog
 * names, saves, updates or deletes them, and anonymizes the employee data they cover. Each write
 * in Save, Update or Delete is followed by a permission log row tagged with the operation. Model
 * metadata such as category, display column, column type and the skip-anonymization flag comes
 * from ModelCatalogRepository.Model by ModelId. Grid queries go to PayrollIntegration.Instance, so
 * the active integration decides which query runs.
 */
using KVKK.Business.Employee;
using KVKK.Business.Interfaces.Employee;
using KVKK.Business.Interfaces.Permission;
using KVKK.DataAccess.Permission;
using KVKK.Entity.Permission;
using KVKK.Lib.Extensions;
using KVKK.Lib.Helpers;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using System;
using System.Collections.Generic;
using System.Linq;
using KVKK.Business.Interfaces.PayrollIntegration;
using KVKK.Business.Integration;

namespace KVKK.Business.Permission
{
    public class PermissionBusiness : IPermissionBusiness
    {
        private readonly IPermissionRepository _permissionRepository;
        private readonly IEmployeeBusiness _employeeBusiness;


        public PermissionBusiness()
        {
            _permissionRepository = new PermissionRepository();
            _employeeBusiness = new EmployeeBusiness();

        }
        /// <summary>
        /// Returns null when no record has that id; MakeAnonymous relies on this to raise its
        /// not-found error.
        /// </summary>
        public PermissionDTO GetById(int id)
        {
            var entity = _permissionRepository.GetById(id);

            if (entity is null)
                return null;

            var dto = entity.InjectFrom<PermissionDTO>();

            return dto;
        }

        /// <summary>
        /// SaveOrUpdate calls this only after Exists has returned true for the same employee and
        /// model.
        /// </summary>
        public PermissionDTO Get(string employeeId, int modelId)
        {
            var entity = _permissionRepository.Get(employeeId, modelId);
            var dto = entity.InjectFrom<PermissionDTO>();

            return dto;
        }

        public bool Exists(string employeeId, int modelId)
        {
            return _permissionRepository.Exists(employeeId, modelId);
        }

        public IList<PermissionDTO> GetAll()
        {
            var entityList = _permissionRepository.GetAll();

            var dtoList = new List<PermissionDTO>();
            foreach (var item in entityList)
            {
                dtoList.Add(EntityToDto(item));
            }

            return dtoList;
        }

        /// <summary>
        /// Copies the entity through InjectFrom and then adds the category and display column from
        /// the catalog model with the same ModelId.
        /// </summary>
        public PermissionDTO EntityToDto(PermissionEntity entity)
        {
            var dto = entity.InjectFrom<PermissionDTO>();
            var model = ModelCatalogRepository.Model.GetById(entity.ModelId);
            dto.CategoryName = model.Category;
            dto.ColumnNameDisplay = model.ColumnNameDisplay;

            return dto;
        }

        public IList<PermissionDTO> GetByEmployeeId(string employeeId)
        {
            var entityList = _permissionRepository.GetByEmployeeId(employeeId);

            var dtoList = new List<PermissionDTO>();
            foreach (var item in entityList)
            {
                dtoList.Add(EntityToDto(item));
            }

            return dtoList;
        }

        /// <summary>
        /// The steps run in a fixed order. The record is checked first, then the employee data is
        /// masked unless the model skips anonymization, and only then is the record marked
        /// anonymous and saved. Because the record is marked, a second call is rejected by the
        /// IsAnonymous check.
        /// </summary>
        public void MakeAnonymous(int permissionId)
        {
            var permission = GetById(permissionId);

            if (permission is null)
                throw new Exception($"İzin kaydı bulunamadı. Id: {permissionId}");

            if (permission.IsAnonymous)
                throw new Exception($"Daha önceden anonimleştirilmiş bir kayıt tekrar anonimleştirilemez. Id: {permissionId}");

            var model = ModelCatalogRepository.Model.GetById(permission.ModelId);
            // Models with SkipAnonymization set are still marked anonymous and logged, but no data
            // is masked.
            if (!model.SkipAnonymization)
            {
                var maskValue = GetMask(model);
                _permissionRepository.MakeAnonymous(permission.EmployeeId, maskValue, model);
            }

            permission.IsAnonymous = true;
            // Reads the name stored at login by LoginBusiness.DoLogin, so a user must be logged in
            // first.
            permission.AnonymousUser = UserModel.CurrentUser.UserName;
            permission.AnonymousDate = DateTime.Now;
            // Passing fromAnonymization makes Update log the operation as ANONIMLESTIRME instead
            // of GUNCELLEME.
            Update(permission, fromAnonymization: true);
        }

        /// <summary>
        /// Choosable models take the mask of their first item; others get a mask chosen from the
        /// column type by AnonymousDefinitionHelper.
        /// </summary>
        public object GetMask(DataPlaceholderModel model)
        {
            if (model.Choosable)
            {
                return model.FirstItemModel.Mask;
            }
            else
            {
                return AnonymousDefinitionHelper.GetMaskByColumnType(model.ColumnType);
            }
        }

        /// <summary>
        /// Builds one row per catalog model, each with HasPermission false.
        /// </summary>
        public IList<AddPermissionGridDTO> GetAddPermissionGridList()
        {
            var list = new List<AddPermissionGridDTO>();
            foreach (var item in ModelCatalogRepository.Model.GetAll())
            {
                var dto = new AddPermissionGridDTO()
                {
                    ModelId = item.Id,
                    Category = item.Category,
                    ColumnNameDisplay = item.ColumnNameDisplay,
                    HasPermission = false,
                };
                list.Add(dto);
            }

            return list;
        }

        public IList<AddPermissionGridDTO> GetAddPermissionGridList(string employeeId)
        {
            var list = new List<AddPermissionGridDTO>();

            // GetByEmployeeId returns a filled list, so the repository is read once, and Contains
            // rescans the projected model ids for each catalog item. For example, if the employee
            // holds models 3 and 7, only those two rows get HasPermission true.
            var permissionModelList = GetByEmployeeId(employeeId).Select(i => i.ModelId);
            foreach (var item in ModelCatalogRepository.Model.GetAll())
            {
                var dto = new AddPermissionGridDTO()
                {
                    ModelId = item.Id,
                    Category = item.Category,
                    ColumnNameDisplay = item.ColumnNameDisplay
                };

                if (permissionModelList.Contains(item.Id))
                    dto.HasPermission = true;

                list.Add(dto);
            }

            return list;
        }

        public void Save(PermissionDTO permission)
        {
            var entity = permission.InjectFrom<PermissionEntity>();
            // The repository returns the new id, and it is written back to the DTO before logging
            // so both the log row and the caller get it.
            var permissionId = _permissionRepository.Save(entity);
            permission.Id = permissionId;
            SaveLog(permission, "EKLEME");
        }

        public void Update(PermissionDTO permission, bool fromAnonymization = false)
        {
            var entity = permission.InjectFrom<PermissionEntity>();
            _permissionRepository.Update(entity);

            if(fromAnonymization)
                SaveLog(permission, "ANONIMLESTIRME");
            else
                SaveLog(permission, "GUNCELLEME");
        }

        public void SaveOrUpdate(PermissionDTO permission)
        {
            // An existing record for the same employee and model gets only its start date, end
            // date and description replaced; its other fields keep the stored values.
            if (Exists(permission.EmployeeId, permission.ModelId))
            {
                var existingPermission = Get(permission.EmployeeId, permission.ModelId);

                if (!SkipUpdate(existingPermission, permission))
                {
                    existingPermission.PermissionStartDate = permission.PermissionStartDate;
                    existingPermission.PermissionEndDate = permission.PermissionEndDate;
                    existingPermission.Description = permission.Description;

                    Update(existingPermission, fromAnonymization: false);
                }
            }
            else
            {
                Save(permission);
            }
        }

        /// <summary>
        /// Anonymized records are not updated through this path. Otherwise the update is skipped
        /// when the new end date is not later than the existing cancel date; an end date equal to
        /// the cancel date, for example, is skipped.
        /// </summary>
        private bool SkipUpdate(PermissionDTO existingPermission, PermissionDTO permission)
        {
            if (existingPermission.IsAnonymous)
                return true;

            return permission.PermissionEndDate <= existingPermission.PermissionCancelDate;
        }

        public void Delete(PermissionDTO dto)
        {
            // The log is written after the delete from the DTO's values, so the log row still
            // names the removed permission id.
            var entity = dto.InjectFrom<PermissionEntity>();
            _permissionRepository.Delete(entity);
            SaveLog(dto, "SILME");
        }

        public void SaveLog(PermissionDTO permission, string operation)
        {
            var entity = new PermissionLogEntity()
            {
                EmployeeId = permission.EmployeeId,
                PermissionId = permission.Id,
                ModelId = permission.ModelId,
                Operation = operation
            };

            _permissionRepository.SaveLog(entity);
        }

        public IList<PermissionAnonymGridDTO> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            // The integration returns entities, and each one is enriched with catalog names
            // through the PermissionAnonymGridEntity overload of EntityToDto.
            return PayrollIntegration.Instance.GetPermissionAnonymGrid(permissionFilter)
                .Select(result => EntityToDto(result))
                             .ToList();
        }

        public IList<MultiplePermissionGridDTO> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
            return PayrollIntegration.Instance.GetMultiplePermissionGrid(permissionFilter)
                .Select(result => EntityToMultipleDto(result))
                             .ToList();
        }

        public PermissionAnonymGridDTO EntityToDto(PermissionAnonymGridEntity entity)
        {
            var dto = entity.InjectFrom<PermissionAnonymGridDTO>();
            var model = ModelCatalogRepository.Model.GetById(entity.ModelId);
            dto.CategoryName = model.Category;
            dto.ColumnNameDisplay = model.ColumnNameDisplay;

            return dto;
        }
        public MultiplePermissionGridDTO EntityToMultipleDto(MultiplePermissionGridEntity entity)
        {
            var dto = entity.InjectFrom<MultiplePermissionGridDTO>();
            var model = ModelCatalogRepository.Model.GetById(entity.ModelId);
            dto.CategoryName = model.Category;
            dto.ColumnNameDisplay = model.ColumnNameDisplay;

            return dto;
        }
    }
}
