namespace EReceteImzala
{
    /// <summary>
    /// The signed-in doctor: the web service user and password, the doctor's identity number and the smart card
    /// PIN. The login form fills it at start.
    /// </summary>
    public sealed class Credentials
    {
        public static Credentials Instance { get; } = new Credentials();

        private Credentials()
        {
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public long IdentityNo { get; set; }

        public string PinCode { get; set; }
    }
}
