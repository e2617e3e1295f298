/*
 * Carries a token and a new password with its repeat. Unlike the other password DTOs, the required
 * message here is the single word PasswordIsRequired rather than a sentence.
 */
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    public class ChangePasswordWithTokenDTO :  IHRDTO
    {
        public string Token { get; set; }

        [Required(ErrorMessage = "PasswordIsRequired")]
        [DataType(DataType.Password)]
        public string NewPassword { get; set; }

        [Required(ErrorMessage = "PasswordIsRequired")]
        [DataType(DataType.Password)]
        public string NewPasswordAgain { get; set; }
    }
}
