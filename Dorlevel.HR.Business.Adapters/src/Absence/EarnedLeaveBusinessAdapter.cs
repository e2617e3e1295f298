/*
 * Wraps earned-leave operations in a thin pass-through over a single EarnedLeave instance. That
 * instance is created in the constructor and used by every call the adapter receives. Most methods
 * forward their arguments unchanged and return the business result directly. GetEarnedLeaveList is
 * the one method that reshapes data: it unpacks a FilterDTO and copies the paged result into a
 * PagedResultDto. The EarnedLeave object lives as long as the adapter.
 */
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.Business.Absentee;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;
using System;
using System.Collections.Generic;
using System.Linq;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Adapters.Absence
{
    public class EarnedLeaveBusinessAdapter : IEarnedLeaveBusinessAdapter
    {
        /// <summary>
        /// Created once per adapter and reused by every method, so any state EarnedLeave holds
        /// carries over from one call to the next.
        /// </summary>
        private readonly EarnedLeave _business;

        public short ModuleNo { get; set; }
        public int ProgramNo { get; set; }

        public EarnedLeaveBusinessAdapter()
        {
            _business = new EarnedLeave();
            ModuleNo = 413;
            ProgramNo = 5;
        }

        public List<Dorlevel.HR.DTO.Absentee.EarnedLeaveDTO> GetLeaves(int employeeId, int typeId, DateTime beginDate, DateTime endDate)
        {
            var list = _business.GetAllEarnedLeaves(employeeId, typeId, beginDate, endDate);

            return list;
        }

        public EarnedLeaveDTO GetById(int id)
        {
            var model = _business.GetDto(id);

            return model;
        }

        public void Insert(EarnedLeaveDTO model)
        {
            _business.AddSingle(model);
        }

        public void Update(EarnedLeaveDTO model)
        {
            _business.Edit(model);
        }

        public void Delete(int id)
        {
            _business.Delete(id);
        }

        /// <summary>
        /// The entity id and execution window are forwarded unchanged, and the root DTO from the
        /// business object is returned as it comes.
        /// </summary>
        public EarnedLeaveRootDTO CalculateEarnedLeaveForAllEmployee(int entityId, DateTime executionTime, DateTime executionEndTime)
        {
            return _business.CalculateEarnedLeaveForAllEmployee(entityId, executionTime, executionEndTime);
        }

        public void AddEarnedLeaves(List<EarnedLeaveDTO> list)
        {
            _business.AddEarnedLeaves(list);
        }

        public void AddEarnedLeavesNext(List<EarnedLeaveNextDTO> list)
        {
            _business.AddEarnedLeavesNext(list);
        }

        /// <summary>
        /// filter is read without a null check, so a null filter throws NullReferenceException
        /// before the business call.
        /// </summary>
        public IPagedResult<EarnedLeaveDTO> GetEarnedLeaveList(FilterDTO filter)
        {
            var pageOfResult = _business.GetEarnedLeaveList(filter.Criteria, filter.PageNo, filter.PageSize, filter.OrderList);

            // PageOfResults is materialised with ToList so Items holds a concrete list; page
            // number, page size and total are copied field by field.
            var result = new PagedResultDto<EarnedLeaveDTO>
            {
                PageNo = pageOfResult.PageNumber,
                PageSize = pageOfResult.PageSize,
                Items = pageOfResult.PageOfResults.ToList(),
                TotalCount = pageOfResult.Total
            };
            return result;
        }

        /// <summary>
        /// The nullable int from the business call is returned unchanged, so a null result reaches
        /// the caller as null.
        /// </summary>
        public int? AsyncExecuteCalculateEarnedLeaves(DateTime executionTime, DateTime executionEndTime)
        {
            var result = _business.AsyncExecuteCalculateEarnedLeaves(executionTime, executionEndTime);
            return result;
        }
    }
}
