namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Table identifiers. The values are sparse and fixed, so new members need explicit numbers.
    /// </summary>
    public enum DocumentTableTypeEnum
    {
        /// <summary>
        /// Çalışanlara ait dokumanları(foto resim, meslek belgesi) tutan tablo
        /// </summary>
        Employee = 3,

        /// <summary>
        /// Emniyet ve sağlığa ait dokumanlar
        /// </summary>
        SafetyAndHealth = 23,

        /// <summary>
        /// Eğitime ait dokumanlar
        /// </summary>
        Education = 24,

        /// <summary>
        /// Duyuru eki
        /// </summary>
        Announcements = 25,

        /// <summary>
        /// Şirket Bilgi Belgesi
        /// </summary>
        Company = 26,

        /// <summary>
        /// Calışanların cv docleri
        /// </summary>
        Cv = 27,

        /// <summary>
        /// Tanımlara ait dokumanlar
        /// </summary>
        Definitions = 28,

        /// <summary>
        /// Gerçekleşen eğitim/Eğitim Sınav Eki
        /// </summary>
        RealizedEducation = 29,

        /// <summary>
        /// Gerçekleşen eğitim/Eğitim Sınav Eki/Katılımcı
        /// </summary>
        RealizedEducationParticipant = 30,

        /// <summary>
        /// Zimmet şablonları
        /// </summary>
        DebitTemplates = 31,

        /// <summary>
        /// Personel zimmetleri
        /// </summary>
        EmployeeDebit = 32,

        /// <summary>
        /// Devamsızlık - mesai talebinde yüklenen doküman
        /// </summary>
        Absence = 33,
        // Names the web UI uses.
        AbsenceDocument = Absence,
        Document = Employee
    }
}
