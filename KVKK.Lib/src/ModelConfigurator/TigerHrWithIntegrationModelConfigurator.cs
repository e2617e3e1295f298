/*
 * Registers the placeholder catalog for the Tiger HR setup with integration, adding
 * DataPlaceholderModel entries to ModelCatalogRepository.Model from the constructor through
 * Initialize. Most columns live in LH_$V(Firm)_ tables. The code reaches them from @EmployeeId by
 * first finding the person's LREF in LH_$V(Firm)_PERSON by EMPLOYEEID, then matching that value as
 * LREF or PERREF in the target table. Id 24 instead reads TBLKIMLIK directly with no filter.
 * Unlike the Dorlevel and Tiger without-integration classes, this class derives from
 * HrModelConfiguratorBase.
 */
using System.Collections.Generic;
using System.Data;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// OBREVIO
    /// VERI SAHIBI ALANLARI TIGER ENTEGRASYONU ILE GELMEKTEDIR.
    /// DATAPLACEHOLDERMODEL icindeki fieldlar aciklama gerektirmediginden ekstra aciklama eklenmemistir.
    /// TableColumnModelList icierisine birden fazla tablo alanina baglanabilir.(hazirli ifade liste halinde ekranda gosterilir)
    /// </summary>
    public class TigerHrWithIntegrationModelConfigurator : HrModelConfiguratorBase
    {
        /// <summary>
        /// The HrModelConfiguratorBase constructor runs before this body, so these registrations
        /// come after whatever the base class sets up.
        /// </summary>
        public TigerHrWithIntegrationModelConfigurator()
        {
            // Because registration happens on construction, each new instance, or an extra call to
            // the public Initialize, passes the same Ids to Register once more.
            Initialize();
        }

        /// <summary>
        /// Every clause here compares with = against a scalar subquery, so each EMPLOYEEID must
        /// match at most one LH_$V(Firm)_PERSON row; two matches would make the subquery fail at
        /// run time. The $V(Firm) token appears both in TableName and inside each subquery, so any
        /// change to it must be made in both places. Id 1 is the only entry that passes four values
        /// to FirstItemModel, adding a QUALFDEF table name, the CODE column and the text TYP=9
        /// after the empty first value.
        /// </summary>
        public void Initialize()
        {
            // Üyelik yöneticisi ekranından erişilen Kullanıcı Bilgiler Entity'sindeki alanların modellenmesi (status code veya sistem alanı olmadığı sürece alanlar ile ilgili açıklama eklemek isterseniz, lütfen Entity field'larında ekleyiniz.)
            // Register fonksiyonunun parametreleri alttaki metotta gösterilmektedir.
            // TableColumnModel içindeki AnonymousQueryWhereClause FORMAT-> where TABLONUN INTEGRAS ALANI=@EmployeeId olarak tutmaktadır.

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 1,
                ColumnNameDisplay = "Ünvan",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON", ColumnName = "TITLE", AnonymousQueryWhereClause = "LREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "TITLE", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_ASSIGN", ColumnName = "PERTITLE", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "LH_$V(Firm)_QUALFDEF", "CODE", "TYP=9")
            });
            // Id 24 is the only entry in this file that reads a table without the $V(Firm) token,
            // and the only one with no AnonymousQueryWhereClause.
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

            #region Sicil Yonetimi (Modüler)

            // Akademik Unvanı reads PREFIX from PERSON by its own LREF and from PERHIST by PERREF.
            // PERSON rows match on LREF itself, while the other tables point back to the person
            // through PERREF.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 122,
                ColumnNameDisplay = "Akademik Unvanı",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON", ColumnName = "PREFIX", AnonymousQueryWhereClause = "LREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "PREFIX", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                }
            });
            // Giriş Tarihi binds only PERSON.INDATE, and Ids 123 and 127 are the only
            // DbType.DateTime entries here.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 123,
                ColumnNameDisplay = "Giriş Tarihi",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON", ColumnName = "INDATE", AnonymousQueryWhereClause = "LREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                }
            });
            // Görevi reads ASSIGN.TITLE, while Id 1 reads ASSIGN.PERTITLE, so the two entries take
            // different columns from the same table for the same person.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 124,
                ColumnNameDisplay = "Görevi",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_ASSIGN", ColumnName = "TITLE", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                }
            });
            // SUPREF is read from both PERSON and PERHIST. This entry is choosable with
            // FirstItemModel(null), the only null first value in the file.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 125,
                ColumnNameDisplay = "Yöneticisi",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON", ColumnName = "SUPREF", AnonymousQueryWhereClause = "LREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "SUPREF", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });
            // PERIDINF is reached one step further than the other tables. The person's LREF
            // selects the LH_$V(Firm)_FAMILY row with RELATION = 0, and that row's IDREF is then
            // matched to PERIDINF.LREF. Both nested subqueries are scalar, so more than one such
            // FAMILY row for the person would make the query fail. The entry is typed DbType.Byte
            // but gets the string "1" for FirstItemModel.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 126,
                ColumnNameDisplay = "Ehliyet Sınıfı",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DRIVINGCLASS", AnonymousQueryWhereClause = "LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId))" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "DRIVINGCLASS", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("1")
            });
            // Ehliyet Tarihi uses the same FAMILY path as Id 126 but binds only PERIDINF, with no
            // PERHIST column.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 127,
                ColumnNameDisplay = "Ehliyet Tarihi",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DRIVINGDATE", AnonymousQueryWhereClause = "LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId))" }
                }
            });
            // Askerlik Durumu has the same shape as Id 126: a Byte type, PERIDINF reached through
            // FAMILY plus PERHIST by PERREF, and a choosable list with "0" passed to
            // FirstItemModel.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 128,
                ColumnNameDisplay = "Askerlik Durumu",
                Category = "Sicil Yönetimi",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "MILTSTATUS", AnonymousQueryWhereClause = "LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId))" },
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "MILTSTATUS", AnonymousQueryWhereClause = "PERREF = (SELECT LREF FROM LH_$V(Firm)_PERSON WHERE EMPLOYEEID = @EmployeeId)" }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });
            #endregion
        }
    }
}
