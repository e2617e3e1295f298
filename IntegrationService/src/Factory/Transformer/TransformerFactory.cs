using IntegrationService.Model;
using IntegrationService.Transformer;

namespace IntegrationService.Factory.Transformer
{
    /// <summary>
    /// Builds a transformer through a factory type that has a parameterless constructor. A new
    /// factory and a new transformer are created on every Create call. The transformer comes wrapped
    /// so that its aspects ([Log], [TransformerAspect]) run around HRToSH.
    /// </summary>
    public class TransformerFactory<TTransformerFactory, TTransformer, TSourceDto, TTargetDto>
        where TTransformerFactory: ITransformerFactory<TTransformer, TSourceDto, TTargetDto>, new()
        where TTransformer : class, ITransformer<TSourceDto, TTargetDto>
        where TSourceDto : IDTO
        where TTargetDto : IDTO
    {
        public TTransformer Create()
        {
            return PostSharp.AspectProxy.Create(new TTransformerFactory().Build());
        }
    }
}
