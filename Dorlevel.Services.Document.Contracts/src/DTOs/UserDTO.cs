/*
 * Carries a user's id, name and admin flag across a data-contract boundary as plain settable
 * properties with no checks on any value.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Services.Document.Contracts.DTOs
{
    [DataContract]
    public class UserDTO
    {
        private int _Id;
        [DataMember]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Name;

        [DataMember]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private bool _IsAdmin;

        [DataMember]
        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }


    }
}
