/*
 * Names a driver's licence type by integer code, name and description, each with a display key.
 */
using ObreVio.Objects.Attributes;
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class DriverLicenseTypeDTO : IHRDTO
    {
        [LDisplay("Code")]
        public int Code { get; set; }

        [LDisplay("Name")]
        public string Name { get; set; }

        [LDisplay("Description")]
        public string DriversLicenseDescription { get; set; }
    }
}
