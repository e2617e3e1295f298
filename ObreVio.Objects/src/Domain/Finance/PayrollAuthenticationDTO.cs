/*
 * Carries a domain name, user name and password for payroll sign-in.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class PayrollAuthenticationDTO : IHRDTO
    {
        #region " PROPERTIES "
        public string DomainName { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Only the password is required; DataType.Password marks it for masked input.
        /// </summary>
        [DataType(DataType.Password)]
        [Required(ErrorMessage = "Password is required")]
        public string Password { get; set; }
        #endregion
    }
}
