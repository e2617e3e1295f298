/*
 * One node of an organization tree: Id and PId link it to its parent node, and the employee fields
 * describe the person at that node, with an assistant flag.
 */
using System;

namespace ObreVio.Objects.Domain.Organization
{
    #region " SCENARIO MODEL "
    [Serializable]
    public class ScenarioDTO : IHRDTO
    {
        #region " PROPERTIES "
        #region " ORGANIZAYION TREE "
        public Nullable<int> Id { get; set; }
        public Nullable<int> PId { get; set; }

        #endregion

        #region " EMPLOYEE "
        public Nullable<int> EmployeeId { get; set; }
        public Nullable<int> IncKeyNo { get; set; }
        public string FullName { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }

        #endregion

        public bool IsAssistant { get; set; }

        #endregion
    }
    #endregion
}
