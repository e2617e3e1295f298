namespace NDF.Service.Contracts
{
    /// <summary>The XML namespace of the NDF data contracts, the one the contracts that spell it out use.</summary>
    public static class ContractNamespace
    {
        public const string WS_NAMESPACE = "http://www.dorlevel.com.tr/NDF/";
    }
}
