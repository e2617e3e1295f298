/*
 * Defines the abstract base that every shown entity derives from, plus an unattributed user
 * record.
 */
namespace KVKK.Entity
{
    public abstract class KVKKEntity
    {
        protected KVKKEntity() : base()
        {
        }
    }

    public class UserEntity : KVKKEntity
    {
        public int ID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
