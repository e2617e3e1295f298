using IntegrationService.Model;
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    /// <summary>
    /// Builds a transformer through a factory type that has a parameterless constructor. A new
    /// factory and a new transformer are created on every Create call.
    /// </summary>
    public class TransformerFactory<TTransformerFactory, TTransformer, TSourceDto, TTargetDto>
        where TTransformerFactory: ITransformerFactory<TTransformer, TSourceDto, TTargetDto>, new()
        where TTransformer : ITransformer<TSourceDto, TTargetDto>
        where TSourceDto : IDTO
        where TTargetDto : IDTO
    {
        public TTransformer Create()
        {
            return new TTransformerFactory().Build();
        }
    }
}
