/*
 * Keeps the prescription-signing SQL as .NET composite-format templates whose {n} slots are filled
 * before the text reaches IBaseDAO. The AND fragments are appended to a query that already ends in
 * a WHERE clause.
 */
namespace EReceteImzala.DAO
{
    public class SqlScripts
    {

        public static string GetEPrescriptionSignature => "SELECT IMZALIRECETE FROM [dbo].[TBLERECETEIMZA] WHERE ID = {0}";
        /// <summary>
        /// IMZATARIHI takes the database clock through GETDATE() rather than a placeholder, so {4}
        /// is the signer and {5} the unquoted row ID.
        /// </summary>
        public static string UpdateSignatureWithDetails => "UPDATE TBLERECETEIMZA SET IMZALIRECETE = '{0}', DURUM = '{1}', SONUC = '{2}', SONUCDETAYI = '{3}', IMZATARIHI = GETDATE(), IMZALAYAN = '{4}' WHERE ID = {5}";
        public static string UpdateSignatureWithoutXml => "UPDATE TBLERECETEIMZA SET DURUM = '{0}', SONUC = '{1}', SONUCDETAYI = '{2}' WHERE ID = {3}";
        public static string UpdateResult => "UPDATE TBLERECETEIMZA SET SONUC = '{0}', SONUCDETAYI = '{1}' WHERE ID = {2}";
        public static string UpdateEPrescription => "UPDATE TBLERECETE SET ERECETENO = '{0}' WHERE ID = {1}";
        /// <summary>
        /// Ends in a WHERE condition, so filters can follow: formatting with '123' and appending
        /// AddStatusFilter formatted with 'X' yields ... WHERE [TCKIMLIKNO] = '123' AND [DURUM] =
        /// 'X'.
        /// </summary>
        public static string GetSignatureListByDoctorId => "SELECT * FROM [dbo].[ERECETEIMZALIST] WHERE [TCKIMLIKNO] = '{0}'";
        public static string GetEPrescriptionMedicines => "SELECT BARKOD,ILACADI,ADET,KULLANIMSEKLI,KULLANIMDOZ1 AS DOZ1,KULLANIMDOZ2 AS DOZ2,KULLANIMPERIYOD AS PERIYOD,KULLANIMPERIYODBIRIMI AS PERIYODBIRIMI from TBLERECETEILAC WHERE ERECETEID = {0}";
        public static string GetEPrescriptionDiagnosis => "SELECT TT.TANIKODU,TT.TANIADI FROM TBLERECETETANI T LEFT OUTER JOIN TBLERECETETUMTANILAR TT ON T.TANIID = TT.ID WHERE ERECETEID ={0}";
        public static string GetEPrescription => "SELECT ERECETENO,RECETETARIHI,PROVIZYONTIPI,PROTOKOLNO,TAKIPNO,RECETETURU,RECETEALTTURU  FROM TBLERECETE WHERE ID ={0}";
        public static string GetEPrescriptionEmployee => "SELECT OZLUKTCKIMLIKNO,O.ADI + ' ' +O.SOYADI AS ADISOYADI,O.CINSIYET FROM TBLERECETE R LEFT OUTER JOIN TBLOZLUK O ON O.OZLUKID = R.OZLUKID WHERE ID ={0}";


        public static string AddBeginDateFilter => " AND [RECETETARIHI] >= '{0}'";
        public static string AddEndDateFilter => " AND [RECETETARIHI] <= '{0}'";
        public static string AddStatusFilter => " AND [DURUM] = '{0}'";
        public static string AddResultFilter => " AND [SONUC] = '{0}'";
        public static string AddNotEqualResultFilter => " AND [SONUC] != '{0}'";

        /// <summary>
        /// Yields a single count, 0 when no table named TBLERECETEIMZA exists, which suits
        /// GetScalar.
        /// </summary>
        public static string IsSchemaCreated => "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TBLERECETEIMZA'";

    }
}
