/*
 * Result of saving project menus; only the common result fields.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
  [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "saveMenuListResp")]
  public sealed class SaveMenuListResponse : BaseResponse
  {
  }
}
