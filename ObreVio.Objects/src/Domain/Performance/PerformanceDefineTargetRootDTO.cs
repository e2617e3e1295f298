using System.Collections.Generic;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.General;

namespace ObreVio.Objects.Domain.Performance
{
    /// <summary>
    /// Model for the target definition page; the Show flags are decided on the server, not here.
    /// </summary>
    public class PerformanceDefineTargetRootDTO : IHRDTO
    {
        //PerformanceTargetDetailsViewTab
        public int ReturnTabIndex { get; set; }
        public int ReturnButtonTabIndex { get; set; }


        public int SelectedInterimPeriodId { get; set; }

        //server tarafında Target Define durumu değerlendirilerek set edilir.
        public bool ShowTargetDefineButtons { get; set; }

        //server tarafında Confirm, Target Define Durumu, Evaluator Listesinin ilk elemanı olup olmama durumu değerlendirilerek set edilir.
        public bool ShowEmployeeConfirmTargetButton { get; set; }

        //server tarafında Confirm durumu değerlendirilerek set edilir.
        public bool ShowSupervisorConfirmAndRejectButtons { get; set; }

        public EmployeeProfileCardDTO EvaluatedEmployeeProfileCard { get; set; }
        public PerformanceDefineTargetFormDTO PerformanceDefineTargetForm { get; set; }

        public bool IsConditionOperationsAllowed { get; set; }
        public IList<SelectListItemDTO> OperatorSelectList { get; set; }

        public PerformanceMainPeriodAllDTO MainPeriod { get; set; }

        
        /// <summary>
        /// Child objects are created up front so the view can bind them even when no data has been
        /// loaded.
        /// </summary>
        public PerformanceDefineTargetRootDTO()
        {
            EvaluatedEmployeeProfileCard = new EmployeeProfileCardDTO();
            PerformanceDefineTargetForm = new PerformanceDefineTargetFormDTO();
            OperatorSelectList = new List<SelectListItemDTO>();
        }
    }
}
