using System.Collections.Generic;
using System.Data;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// OBREVIO
    /// VERI SAHIBI ALANLARI TIGER KENDI FIELD'LARIMIZDAN GELMEKTEDIR.
    /// DATAPLACEHOLDERMODEL icindeki fieldlar aciklama gerektirmediginden ekstra aciklama eklenmemistir.
    /// TableColumnModelList icierisine birden fazla tablo alanina baglanabilir.(hazirli ifade liste halinde ekranda gosterilir)
    /// </summary>
    public class TigerHrWithoutIntegrationModelConfigurator : WithoutIntegrationModelConfigurator
    {
        /// <summary>
        /// Registration happens on construction. Calling Initialize again registers Id 24 once
        /// more.
        /// </summary>
        public TigerHrWithoutIntegrationModelConfigurator()
        {
            Initialize();
        }

        /// <summary>
        /// Id 24 here is labelled "Mahalle/Köy" while the Dorlevel setups label it "Semt". All of
        /// them read NUFUS_MAH.
        /// </summary>
        public void Initialize()
        {
            // Üyelik yöneticisi ekranından erişilen Kullanıcı Bilgiler Entity'sindeki alanların modellenmesi (status code veya sistem alanı olmadığı sürece alanlar ile ilgili açıklama eklemek isterseniz, lütfen Entity field'larında ekleyiniz.)
            // Register fonksiyonunun parametreleri alttaki metotta gösterilmektedir.
            // TableColumnModel içindeki AnonymousQueryWhereClause FORMAT-> where TABLONUN SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId) şeklinde tutmaktadır.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 24,
                ColumnNameDisplay = "Kimlik - Mahalle/Köy",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "TBLKIMLIK", ColumnName = "NUFUS_MAH" }
                }
            });
        }
    }
}
