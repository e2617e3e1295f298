namespace EFaturaContracts.Result
{
    public enum ResultCodes
    {
        Success,
        Fail
    }

    public class ResultBase
    {
        public ResultCodes ResultCode { get; set; }
        public string ResultMessage { get; set; }
    }

    public class DeviceInfoResult : ResultBase
    {
        public DeviceInfo DeviceInfo { get; set; }
    }

    public class SlotInfoResult : ResultBase
    {
        public NSlot Slot { get; set; }
    }

    public class TemelsetInfoResult : ResultBase
    {
        public NRegistryInfo RegistryInfo { get; set; }
    }
}
