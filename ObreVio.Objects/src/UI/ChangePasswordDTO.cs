/*
 * Carries a password change with old, new and repeated new password, each required and marked as
 * password data. Nothing in this class checks that the two new values match.
 */
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    public class ChangePasswordDTO : IHRDTO
    {
        [Required(ErrorMessage = "Password is required")]
        [DataType(DataType.Password)]
        public virtual string OldPassword { get; set; }

        [Required(ErrorMessage = "Password is required")]
        [DataType(DataType.Password)]
        public virtual string NewPassword { get; set; }

        [Required(ErrorMessage = "Password is required")]
        [DataType(DataType.Password)]
        public virtual string NewPasswordAgain { get; set; }
    }
}
