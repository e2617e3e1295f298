/*
 * A serializable row with one employee's name, department and position names, organization codes,
 * supervisor id and collar type, plus a Selected id, display strings and an image string.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    [Serializable]
    public class EmployeeDepartmentPositionDTO : IHRDTO
    {
        #region " PROPERTIES "
        //İŞİN SAHİBİ / AST
        public int EmployeeId { get; set; }

        public string Name { get; set; }

        public string Surname { get; set; }

        public string DepartmentName { get; set; }

        public string PositionName { get; set; }

        /// <summary>
        /// SupervisorId is a non-nullable int, so it reads 0 when unset.
        /// </summary>
        public int SupervisorId { get; set; }

        public string MainRegionCode { get; set; }
               
        public string SubRegionCode { get; set; }

        public string SectionCode { get; set; }

        public string DepartmentCode { get; set; }

        public string UnitCode { get; set; }

        public string PositionCode { get; set; }

        /// <summary>
        /// CollarType is a plain string here, not EmployeeCollarTypeEnum.
        /// </summary>
        public string CollarType { get; set; }

        //KIM BAKINIYORSA ONUN EMPLOYEE İDSİ - ASST

        public int Selected { get; set; }

        //İŞİN SAHİBİ / AST
        public string NameSurname { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        #endregion
    }
}
