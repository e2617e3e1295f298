using System.ServiceModel.Description;
using System.ServiceModel;

namespace SafetyHealthIntegration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[System.Runtime.Serialization.DataContractAttribute(Name="OperationResultType", Namespace="http://schemas.datacontract.org/2004/07/EHSCore.HrIntegration.WcfService.Models")]
    public enum OperationResultType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUCCESS = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WARNING = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INFO = 3,
    }
}
