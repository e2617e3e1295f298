namespace Setup.Common.Actions.ActionResults
{
    /// <summary>The outcome of one setup action, collected for the caller when it asks for them.</summary>
    public class ActionResult
    {
        public string Action { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
