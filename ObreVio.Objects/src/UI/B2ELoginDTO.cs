/*
 * Carries the login form's required user name and password, together with details about the
 * signed-in user. These include company, employee and SSO ids, expiry, role flags, and client IP
 * and computer name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    public class B2ELoginDTO : IHRDTO
    {
        
        /// <summary>
        /// The required message is the literal text given here. The label comes from LDisplay,
        /// which resolves the NameSurname key under tr-TR or en-US and otherwise shows the key.
        /// </summary>
        [Required(ErrorMessage = "Required")]
        [LDisplay("NameSurname")]
        public virtual string UserName { get; set; }

        [Required(ErrorMessage = "Password is required")]
        [DataType(DataType.Password)]
        public virtual string Password { get; set; }

        public virtual string Company { get; set; }
        public virtual int CompanyId { get; set; }
        public virtual string EmployeeId { get; set; }
        public virtual int SsoUserId { get; set; }
        /// <summary>
        /// Expiry is held both as a span and as an absolute date; nothing in this class keeps the
        /// two consistent.
        /// </summary>
        public virtual TimeSpan ExpireTime { get; set; }
        public virtual DateTime ExpireDateTime { get; set; }
        public virtual bool IsHrAdmin { get; set; }
        public virtual bool IsSupervisor { get; set; }
        public virtual string NameSurname { get; set; }
        public bool RememberMe { get; set; }
        public string UId { get; set; }
        public string IpAddress { get; set; }
        public string ComputerName { get; set; }
    }
}
