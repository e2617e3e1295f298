/*
 * Authentication result codes 1 to 3: general, login not allowed and change password.
 */
namespace ObreVio.Objects.Enums
{
    public enum AuthenticationResultCode
    {
        General = 1,

        LoginNotAllowed = 2,

        ChangePassword = 3
    }
}
