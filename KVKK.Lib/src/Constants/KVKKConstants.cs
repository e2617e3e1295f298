namespace KVKK.Lib.Constants
{
    /// <summary>
    /// KVKK Uygulamasına ait sabitler
    /// </summary>
    public class KVKKConstants
    {
        /// <summary>
        /// Kök dizin ismi
        /// </summary>
        public static string RootFolderName => "Logo";

        /// <summary>
        /// KVKK Uygulamasına ait default dizinin ismi
        /// </summary>
        public static string KVKKDefaultFolderName => "KVKK";

        /// <summary>
        /// KVKK Uygulamasına ait rapor dizinin ismi
        /// </summary>
        public static string KVKKExcelFolderName => "Kişisel Veri İzni Kayıtları";

        /// <summary>
        /// Kişisel veri anonim rapor dizin isimmi
        /// </summary>
        public static string KVKKExcelAnonymFolderName => "Kişisel Veri Anonimleştirme Kayıtları";

        /// <summary>
        /// KVKK Uygulamasına ait default ayar dosyasının ismi
        /// </summary>
        public static string KVKKDefaultSetingsFileName => "SetupSettings.config";

        /// <summary>
        /// Uygulama versiyonu
        /// </summary>
        public static string KVKKVersion => "1.4.0";

    }
}
