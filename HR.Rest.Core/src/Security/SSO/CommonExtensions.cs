/*
 * Adds an Exception extension that walks the exception and its InnerException chain, returning
 * true at the first WCF CommunicationException and false when the chain ends or e is null.
 */
using System;


namespace HR.Rest.Core.Security.SSO
{

    /// <summary>
    /// Temel metod ve degiskenlerin tanimlandigi sinif.
    /// </summary>
    public static class CommonExtensions
    {
        public static bool IsCommunicationException(this Exception e)
        {
            var ex = e;
            while(ex != null) {
                if(ex is System.ServiceModel.CommunicationException) {
                    return true;
                }
                ex = ex.InnerException;
            }
            return false;
        }
    }
}
