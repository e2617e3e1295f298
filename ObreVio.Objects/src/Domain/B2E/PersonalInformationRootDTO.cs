/*
 * Bundles all personal information for one employee: profile card, identity, communication,
 * position, foreign languages, bank accounts, body sizes and studies. ShowPersonalInfoOnB2E is a
 * plain flag. This class neither reads it nor hides any member based on it.
 */
using ObreVio.Objects.Domain.Employee;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class PersonalInformationRootDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public bool ShowPersonalInfoOnB2E { get; set; }
        public EmployeeProfileCardDTO EmployeeProfileCard { get; set; }
        public B2EIdentityRootDTO IdentityRoot { get; set; }
        public B2ECommunicationRootDTO CommunicationRoot { get; set; }
        public EmployeePositionDTO EmployeePosition { get; set; }
        public B2EForeignLanguagesRootDTO ForeignLanguagesRoot { get; set; }
        public B2EBankAccountsRootDTO BankAccountsRoot { get; set; }
        public B2EBodySizesRootDTO BodySizesRoot { get; set; }
        public B2EStudyRootDTO StudyRoot { get; set; }
    }
}
