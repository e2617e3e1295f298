using SafetyHealthIntegration.BLL;
using SafetyHealthIntegration.BLL.Interface;
using SafetyHealthIntegration.DAL.Interface;
using SafetyHealthIntegration.DAL;
using OperationResult = SafetyHealthIntegration.Objects.OperationResult;
using System.ServiceModel.Description;
using System.ServiceModel;
using EHSCore.HrIntegration.WcfService;
using EHSCore.HrIntegration.WcfService.Models;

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
