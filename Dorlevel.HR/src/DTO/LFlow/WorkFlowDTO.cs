using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class WorkFlowDTO : IHRDTO
    {
        /// <summary>The number the server gave the started workflow, the storage it started from and its form.</summary>
        public int WorkflowId { get; set; }
        public int StorageId { get; set; }
        public string FormName { get; set; }
    }
}
