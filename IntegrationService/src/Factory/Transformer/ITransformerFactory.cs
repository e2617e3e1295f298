using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    /// <summary>
    /// Builds the transformer of one record kind; TransformerFactory creates it through this.
    /// </summary>
    public interface ITransformerFactory<TTransformer, TSourceDto, TTargetDto>
        where TTransformer : ITransformer<TSourceDto, TTargetDto>
    {
        TTransformer Build();
    }
}
