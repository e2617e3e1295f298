/*
 * Builds the Dorlevel HR placeholder catalog for the integrated setup by registering
 * DataPlaceholderModel entries in the shared ModelCatalogRepository.Model when the object is
 * constructed. Each entry ties a display label and a category to one or more table columns. Some
 * of those columns carry a WHERE fragment that reaches the employee's rows through the @EmployeeId
 * parameter. The constructor calls Initialize, which makes every registration in one pass with the
 * fixed Ids 24, 25 and 122 to 130.
 */
using System.Collections.Generic;
using System.Data;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// DORLEVEL HR
    /// VERI SAHIBI ALANLARI DORLEVEL ENTEGRASYONU ILE GELMEKTEDIR.
    /// DATAPLACEHOLDERMODEL icindeki fieldlar aciklama gerektirmediginden ekstra aciklama eklenmemistir.
    /// TableColumnModelList icierisine birden fazla tablo alanina baglanabilir.(hazirli ifade liste halinde ekranda gosterilir)
    /// </summary>
    public class DorlevelHrWithIntegrationModelConfigurator : WithoutIntegrationModelConfigurator
    {
        /// <summary>
        /// C# runs the WithoutIntegrationModelConfigurator constructor before this body, so
        /// whatever the base class does happens before these entries are registered.
        /// </summary>
        public DorlevelHrWithIntegrationModelConfigurator()
        {
            // Registration happens on construction, so a second instance, or a second call to the
            // public Initialize, passes the same Ids to Register again; Register alone decides how
            // repeated Ids are handled.
            Initialize();
        }

        /// <summary>
        /// Registers the entries in source order, and nothing here checks the literal Ids against
        /// each other. The same Ids name different fields in the Tiger configurator (122 is Görev
        /// here but Akademik Unvanı there), so an Id only has meaning together with the
        /// configurator that registered it.
        /// </summary>
        public void Initialize()
        {
            // Üyelik yöneticisi ekranından erişilen Kullanıcı Bilgiler Entity'sindeki alanların modellenmesi (status code veya sistem alanı olmadığı sürece alanlar ile ilgili açıklama eklemek isterseniz, lütfen Entity field'larında ekleyiniz.)
            // Register fonksiyonunun parametreleri alttaki metotta gösterilmektedir.
            // TableColumnModel içindeki AnonymousQueryWhereClause FORMAT-> where TABLONUN INTEGRAS ALANI=@EmployeeId olarak tutmaktadır.

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 24,
                ColumnNameDisplay = "Kimlik - Semt",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLKIMLIK", ColumnName = "NUFUS_MAH" }
                }
            });
            // Ids 24 and 25 both read TBLKIMLIK and leave AnonymousQueryWhereClause unset, unlike
            // the TBLSICILGECMIS and TBLSICILAY columns further down, which all carry the SICILNO
            // filter.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 25,
                ColumnNameDisplay = "Kimlik - Köy",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLKIMLIK", ColumnName = "NUFUS_KOY" }
                }
            });

            #region Personel Sabit Bilgiler
            // The second column links to the employee through SICILNO IN (SELECT DISTINCT ...)
            // because one OZLUKID in TBLSICIL can map to several SICILNO values. With = instead of
            // IN, a scalar subquery that returns two rows would fail, while IN simply matches
            // every row of each of that employee's SICILNO values.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 122,
                ColumnNameDisplay = "Görev",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLOZLUK", ColumnName = "GOREV_TANIMI" },
                    new TableColumnModel { TableName = "TBLSICILGECMIS", ColumnName = "GOREVI", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                }
            });
            #endregion

            #region Personel Nüfus Bilgileri
            // Ids 123, 124 and 125 each bind exactly one column with no where clause. TBLILETISIM
            // appears only in this entry.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 123,
                ColumnNameDisplay = "Adres - Dış Kapı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLILETISIM", ColumnName = "EVADRDISKAPINO" }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 124,
                ColumnNameDisplay = "Yabancı Kimlik No",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLKIMLIK", ColumnName = "YABANCIKIMLIKNO" }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 125,
                ColumnNameDisplay = "Eş Adı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLOZLUK", ColumnName = "ESADI" }
                }
            });
            // Tahsili follows the same pattern as Görev: it reads TBLOZLUK directly and reads
            // TBLSICILGECMIS through the shared SICILNO subquery. It is choosable, with "-" passed
            // to FirstItemModel.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 126,
                ColumnNameDisplay = "Tahsili",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLOZLUK", ColumnName = "BITIRDIGITAHSILI" },
                    new TableColumnModel { TableName = "TBLSICILGECMIS", ColumnName = "TAHSILI", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("-")
            });
            #endregion

            #region Personel Ek Bilgileri-1
            // IND_DILEK exists in both TBLSICIL and TBLSICILAY, but only the TBLSICILAY column
            // gets the SICILNO filter. In this file, Choosable is set only on entries that also
            // set a FirstItemModel, here with "H".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 127,
                ColumnNameDisplay = "İndirim Dilekçesi",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLSICIL", ColumnName = "IND_DILEK" },
                    new TableColumnModel { TableName = "TBLSICILAY", ColumnName = "IND_DILEK", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });
            // Ids 128, 129 and 130 differ only in Id, label and the DERECE1, DERECE2 or DERECE3
            // column. They are the only DbType.Int32 entries in this file, and each reads
            // TBLSICILAY through the same SICILNO filter.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 128,
                ColumnNameDisplay = "1. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLSICILAY", ColumnName = "DERECE1_YAKIN_SAYISI", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 129,
                ColumnNameDisplay = "2. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLSICILAY", ColumnName = "DERECE2_YAKIN_SAYISI", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                }
            });
            // This last registration closes the run of Ids 122 to 130 without gaps. A new field
            // means one more Register call with its own Id inside one of these regions.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 130,
                ColumnNameDisplay = "3. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLSICILAY", ColumnName = "DERECE3_YAKIN_SAYISI", AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)" }
                }
            });
            #endregion
        }
    }
}
