/*
 * Holds two copies of one foreign language entry, named Real and Temp.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EForeignLanguageRootDTO : IHRDTO
    {
        public B2EForeignLanguageDTO Real { get; set; }
        public B2EForeignLanguageDTO Temp { get; set; }
    }
}
