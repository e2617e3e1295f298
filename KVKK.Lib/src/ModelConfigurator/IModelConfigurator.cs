namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// Modüller için temel interface
    /// </summary>
    public interface IModelConfigurator
    {
        /// <summary>
        /// Modüllerin temel konfigurasyonları
        /// </summary>
        void Initialize();
    }

}
