namespace Dorlevel.HR.DTO.LFlow
{
    /// <summary>One custom form of the LFlow menu: its name and the storage its first step starts from.</summary>
    public class LFlowUserMenuItemDTO
    {
        public string Text { get; set; }
        public int? InitialStorageId { get; set; }
    }
}
