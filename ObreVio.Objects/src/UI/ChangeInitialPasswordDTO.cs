/*
 * Carries a first-time password change: the SSO user id and name as strings, plus the old, new and
 * repeated new password. Each password is required and marked as password data, but nothing here
 * compares the two new values.
 */
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
	public class ChangeInitialPasswordDTO : IHRDTO
	{
		public string SsoUserId { get; set; }
		public string SsoUsername { get; set; }     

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
