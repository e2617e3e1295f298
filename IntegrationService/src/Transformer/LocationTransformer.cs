/*
 * Converts an HR-side LocationHRDTO into a new safety-health LocationTemp by copying each field,
 * including DangerClass. That danger class only survives on insert, because
 * LocationSHService.Update replaces it with the value already stored remotely.
 */
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using System.Web;
using IntegrationService.Model.HR;
using IntegrationService.DataAccess.Entity;

namespace IntegrationService.Transformer
{
    public class LocationTransformer : ITransformer<LocationHRDTO, SafetyHealthIntegration.LocationTemp>
    {
        /// <summary>
        /// Virtual and carrying the PostSharp TransformerAspect; a null sourceDto throws at the
        /// first property read.
        /// </summary>
        [TransformerAspect]
        public virtual SafetyHealthIntegration.LocationTemp HRToSH(LocationHRDTO sourceDto)
        {
            var definition = new SafetyHealthIntegration.LocationTemp();
            definition.LocationId = sourceDto.LocationId;
            definition.Name = sourceDto.Name;
            definition.Title = sourceDto.Title;
            definition.CompanyId = sourceDto.CompanyId;
            definition.CompanyName = sourceDto.CompanyName;
            definition.DangerClass = sourceDto.DangerClass;
            definition.IsSubContructor = sourceDto.IsSubContructor;
            definition.IsActive = sourceDto.IsActive;
            definition.Code = sourceDto.Code;
            definition.WebSite = sourceDto.WebSite;
            // Telephone and SocialSecurityNumber are renamed to TelephoneNo and SocialSecurityNo;
            // every other field keeps its name.
            definition.TelephoneNo = sourceDto.Telephone;
            definition.Fax = sourceDto.Fax;
            definition.TaxOffice = sourceDto.TaxOffice;
            definition.SocialSecurityNo = sourceDto.SocialSecurityNumber;
            definition.Address = sourceDto.Address;
            definition.TaxNumber = sourceDto.TaxNumber;
            definition.MailAddress = sourceDto.MailAddress;
            return definition;
        }
    }
}
