/*
 * Consent-record contract. Records are found by int id or by employee id with a model id, and are
 * saved, updated, deleted and logged with an operation name. Grid reads come with conversions from
 * entity to DTO.
 */
using KVKK.Business.Employee;
using KVKK.Entity.Permission;
using KVKK.Lib.Extensions;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using System;
using System.Collections.Generic;
using System.Linq;
using KVKK.Business.Integration;

namespace KVKK.Business.Interfaces.Permission
{
    /// <summary>
    /// Business service for consent records and anonymisation.
    /// </summary>
    public interface IPermissionBusiness
    {
        PermissionDTO GetById(int id);
        PermissionDTO Get(string employeeId, int modelId);
        bool Exists(string employeeId, int modelId);
        IList<PermissionDTO> GetAll();
        /// <summary>
        /// EntityToDto is overloaded on the entity type and chosen at compile time:
        /// PermissionEntity gives a PermissionDTO, and PermissionAnonymGridEntity gives a
        /// PermissionAnonymGridDTO.
        /// </summary>
        PermissionDTO EntityToDto(PermissionEntity entity);
        IList<PermissionDTO> GetByEmployeeId(string employeeId);
        void MakeAnonymous(int permissionId);
        object GetMask(DataPlaceholderModel model);
        IList<AddPermissionGridDTO> GetAddPermissionGridList();
        IList<AddPermissionGridDTO> GetAddPermissionGridList(string employeeId);
        void Save(PermissionDTO permission);
        /// <summary>
        /// The false default comes from the declaration the caller compiles against. Calls through
        /// this interface therefore pass false even if an implementation declares another default.
        /// </summary>
        void Update(PermissionDTO permission, bool fromAnonymization = false);
        void SaveOrUpdate(PermissionDTO permission);
        void Delete(PermissionDTO dto);
        void SaveLog(PermissionDTO permission, string operation);
        IList<PermissionAnonymGridDTO> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter);
        IList<MultiplePermissionGridDTO> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter);
        PermissionAnonymGridDTO EntityToDto(PermissionAnonymGridEntity entity);
        MultiplePermissionGridDTO EntityToMultipleDto(MultiplePermissionGridEntity entity);
    }
}
