/*
 * Holds up to three foreign language entries for one employee, each as a Real and Temp pair, plus
 * a FromReal flag.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EForeignLanguagesRootDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }
        public bool FromReal { get; set; }

        public B2EForeignLanguageRootDTO Language1 { get; set; }
        public B2EForeignLanguageRootDTO Language2 { get; set; }
        public B2EForeignLanguageRootDTO Language3 { get; set; }
    }
}
