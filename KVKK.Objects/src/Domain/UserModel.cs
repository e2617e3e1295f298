/*
 * User id and name. CurrentUser is a single static instance shared across the process, and it
 * starts empty.
 */
namespace KVKK.Objects.Domain
{
    public class UserModel
    {
        public int Id { get; set; }
        public string UserName { get; set; }

        public static UserModel CurrentUser = new UserModel();
    }
}
