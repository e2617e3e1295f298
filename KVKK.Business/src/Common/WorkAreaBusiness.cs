/*
 * Reads work areas through a WorkAreaRepository that the class creates itself and returns them
 * either as WorkAreaDTO copies or as select-list items. Each shape has a variant that passes a
 * caller-given connection string through to the repository. Both select-list variants share
 * ConvertToSelectList, so changing the label format there changes both.
 */
using KVKK.Business.Interfaces.Common;
using KVKK.DataAccess.Common;
using KVKK.Lib.Extensions;
using KVKK.Objects.Common;
using KVKK.Objects.Domain.Common;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Business.Common
{
    public class WorkAreaBusiness : IWorkAreaBusiness
    {
        private readonly IWorkAreaRepository _workAreaRepository;

        public WorkAreaBusiness()
        {
            _workAreaRepository = new WorkAreaRepository();
        }

        public IList<WorkAreaDTO> GetAll()
        {
            return _workAreaRepository.GetAll().Select(result => Injector.InjectFrom<WorkAreaDTO>(result)).ToList();
        }

        public IList<WorkAreaDTO> GetAllWithConnectionString(string connectionString)
        {
            return _workAreaRepository.GetAllWithConnectionString(connectionString).Select(result => Injector.InjectFrom<WorkAreaDTO>(result)).ToList();
        }

        public IList<SelectListItemDTO> GetAllAsSelectList()
        {
            var result = _workAreaRepository.GetAll();

            return ConvertToSelectList(result);
        }

        public IList<SelectListItemDTO> GetAllAsSelectListWithConnectionString(string connectionString)
        {
            var result = _workAreaRepository.GetAllWithConnectionString(connectionString);

            return ConvertToSelectList(result);
        }

        /// <summary>
        /// Builds one item per work area in input order; an empty input yields an empty list.
        /// </summary>
        private IList<SelectListItemDTO> ConvertToSelectList(IEnumerable<Entity.Common.WorkAreaEntity> workAreaList)
        {
            var selectList = new List<SelectListItemDTO>();

            foreach (var workArea in workAreaList)
            {
                // D3 pads to at least three digits, so AreaNr 7 gives "007" and the item reads "[
                // 007 ] Name" with value "007", while 1234 stays "1234". The value is the padded
                // string, not the raw number.
                string areaNumber = workArea.AreaNr.ToString("D3");

                var selectItem = new SelectListItemDTO
                {
                    Text = $"[ {areaNumber} ] {workArea.Name}",
                    Value = areaNumber
                };

                selectList.Add(selectItem);
            }

            return selectList;
        }
    }
}
