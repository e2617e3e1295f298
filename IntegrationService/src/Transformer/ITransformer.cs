namespace IntegrationService.Transformer
{
    /// <summary>
    /// Turns an HR record into the safety system's record (HRToSH, called by name by Manager).
    /// </summary>
    public interface ITransformer<TSourceDto, TTargetDto>
    {
        TTargetDto HRToSH(TSourceDto sourceDto);
    }
}
