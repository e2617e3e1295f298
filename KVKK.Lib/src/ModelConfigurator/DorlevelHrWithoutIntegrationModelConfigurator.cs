using System.Collections.Generic;
using System.Data;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// DORLEVEL HR
    /// VERI SAHIBI ALANLARI DORLEVEL KENDI FIELD'LARIMIZDAN GELMEKTEDIR.
    /// DATAPLACEHOLDERMODEL icindeki fieldlar aciklama gerektirmediginden ekstra aciklama eklenmemistir.
    /// TableColumnModelList icierisine birden fazla tablo alanina baglanabilir.(hazirli ifade liste halinde ekranda gosterilir)
    /// </summary>
    public class DorlevelHrWithoutIntegrationModelConfigurator : WithoutIntegrationModelConfigurator
    {
        /// <summary>
        /// The constructor registers the fields immediately, and a second Initialize call repeats
        /// Register with Ids 24 and 25.
        /// </summary>
        public DorlevelHrWithoutIntegrationModelConfigurator()
        {
            Initialize();
        }

        /// <summary>
        /// Both entries here use TBLKIMLIK without a where clause, even though the format note
        /// describes a SICILNO filter.
        /// </summary>
        public void Initialize()
        {
            // Üyelik yöneticisi ekranından erişilen Kullanıcı Bilgiler Entity'sindeki alanların modellenmesi (status code veya sistem alanı olmadığı sürece alanlar ile ilgili açıklama eklemek isterseniz, lütfen Entity field'larında ekleyiniz.)
            // Register fonksiyonunun parametreleri alttaki metotta gösterilmektedir.
            // TableColumnModel içindeki AnonymousQueryWhereClause FORMAT-> where TABLONUN SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId) şeklinde tutmaktadır.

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
        }
    }
}
