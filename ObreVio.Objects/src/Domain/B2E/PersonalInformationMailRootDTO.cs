/*
 * Bundles an employee's identity, communication, foreign language and bank account roots. These
 * are a subset of the roots found in PersonalInformationRootDTO.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class PersonalInformationMailRootDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public B2EIdentityRootDTO IdentityRoot { get; set; }
        public B2ECommunicationRootDTO CommunicationRoot { get; set; }
        public B2EForeignLanguagesRootDTO ForeignLanguagesRoot { get; set; }
        public B2EBankAccountsRootDTO BankAccountsRoot { get; set; }
    }
}
