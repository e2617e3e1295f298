namespace KVKK.Lib.Helpers.Injector
{
    /// <summary>
    /// The default copy of Injector.InjectFrom: MaxDepthCloneInjector with no practical depth
    /// limit, so every nested object, array and list is copied into new instances.
    /// </summary>
    public class DeepCloneInjection : MaxDepthCloneInjector
    {
        public DeepCloneInjection() : base(int.MaxValue)
        {
        }
    }
}
