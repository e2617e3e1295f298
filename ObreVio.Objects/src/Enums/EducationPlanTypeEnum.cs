namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The values 0 to 2 are stored.
    /// </summary>
    public enum EducationPlanTypeEnum
    {
        /// <summary>
        /// Aktif Eğitim Planı
        /// </summary>

        ActiveEducationPlan = 0,

        /// <summary>
        /// İptal Edilen Eğitim Planı
        /// </summary>
        CancelledEducationPlan = 1,

        /// <summary>
        /// Gerçekleşen Eğitim Planı
        /// </summary>
        RealizedEducationPlan = 2
    }
}
