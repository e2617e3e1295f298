/*
 * Concrete management service client that resolves its endpoint from the setting key
 * NdfManagementServiceAddr.
 */
using System;
using Dorlevel.Framework.Service;

namespace NDF.Service.Contracts.Proxy
{
    public class ManagementServiceClient : ManagementServiceConnect<ManagementServiceClient>
    {
        protected override string GetEndPointAddress()
        {
            string endpointAddress = NWcfServiceUtils.GetEndpointAddress("NdfManagementServiceAddr");
            // Throwing here gives a clear error when the setting is absent, rather than building a
            // channel on an empty address.
            if(Dorlevel.Framework.Utils.Extensions.CommonExtension.NotAssigned(endpointAddress))
                throw new Exception("NDF service address not fount");

            return endpointAddress;
        }
    }
}
