namespace ObreVio.Objects.Attributes
{
    /// <summary>
    /// Marker of the attributes that carry validation rules for a model member.
    /// </summary>
    public interface IValidationAttribute
    {
    }
}
