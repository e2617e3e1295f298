namespace ObreVio.Objects.Domain.Absentee
{
    /// <summary>
    /// The leave form's post: the leave and the kind of entry chosen on the form (1 request, 2 plan).
    /// </summary>
    public class LeaveWithOtherParamsDTO : IHRDTO
    {
        public int TypeId { get; set; }
        public LeaveDTO LeaveDTO { get; set; }
    }
}
