namespace Dorlevel.HR.DTO.Enums
{
    /// <summary>Which personnel requests a request list shows (the Id of the list in the web menu).</summary>
    public enum PerRequestListTypeEnum
    {
        ALLREQUEST = 1
    }
}
