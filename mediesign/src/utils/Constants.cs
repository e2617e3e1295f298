/*
 * Computes fixed paths under the program's base directory, along with the field indexes and
 * operation names the signing run shares, once when the class is first used.
 */
using System;
using System.IO;

namespace mediesign.utils
{
    /// <summary>
    /// Folders and files of one signing run (all beside the program), the field positions of the '@'-separated
    /// command file eimza.txt (PIN@TESISKODU@DOKTORTC@PASS@ISLEM@METOD) and the operation names it may hold.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// When BaseDirectory ends with a separator it is trimmed, so "C:\app\" becomes "C:\app";
        /// the paths below still come out right because Path.Combine inserts one.
        /// </summary>
        public static readonly string CURRENT_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        /// <summary>
        /// Static initializers run in textual order, so CURRENT_DIRECTORY must stay above this line
        /// and TEMP above EIMZA; moving either below a field that uses it would hand null to
        /// Path.Combine, which throws.
        /// </summary>
        public static readonly string TEMP = Path.Combine(CURRENT_DIRECTORY, "temp");
        public static readonly string LISANS = Path.Combine(CURRENT_DIRECTORY, "lisans");
        public static readonly string CONFIG = Path.Combine(CURRENT_DIRECTORY, "config");

        public static readonly string EIMZA = Path.Combine(TEMP, "eimza.txt");
        public static readonly string ERECETE = Path.Combine(TEMP, "erecete.xml");
        public static readonly string IMZALIERECETE = Path.Combine(TEMP, "erecete.xsig");
        public static readonly string LOGLAR = Path.Combine(CURRENT_DIRECTORY, "mediesign.log");

        public const int PIN = 0;
        public const int TESISKODU = 1;
        public const int DOKTORTC = 2;
        public const int PASS = 3;
        public const int ISLEM = 4;
        public const int METOD = 5;

        public const string RECETEISLEMLERI = "RECETEISLEMLERI";
        public const string EKLE = "EKLE";
        public const string SIL = "SIL";
        public const string SORGU = "SORGU";
        public const string TANIEKLE = "TANIEKLE";
        public const string ACIKLAMAEKLE = "ACIKLAMAEKLE";
        public const string ILACACIKLAMAEKLE = "ILACACIKLAMAEKLE";
    }
}
