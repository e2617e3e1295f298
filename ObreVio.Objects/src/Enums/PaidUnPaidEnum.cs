namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// UnPaid is 0.
    /// </summary>
    public enum PaidUnPaidEnum
    {
        /// <summary>
        /// İşverenden Ücretsiz
        /// </summary>
        UnPaid = 0,

        /// <summary>
        /// İşverenden Ücretli
        /// </summary>
        Paid = 1
    }
}
