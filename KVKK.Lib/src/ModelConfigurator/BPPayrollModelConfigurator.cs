/*
 * Fills the shared placeholder catalog in ModelCatalogRepository.Model with payroll and HR field
 * definitions. Each entry gives an Id, a display label, a category, a DbType, and the table and
 * column pairs where that value is stored; table names keep the $V(Firm) token as written. Most
 * filters select by @EmployeeId. The employee's own rows are matched through the FAMILY table with
 * RELATION = 0, and family members with RELATION <> 0. CONTACT rows are split by TYP, and address
 * parts also by LNNR. Choosable entries carry a FirstItemModel, and Ids are not in order: 109 and
 * 108 sit among lower numbers, and 17 is never registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// Bordro ve İK Modülüne Özel Yer Tutucuları Tanımlar
    /// </summary>
    public class BPPayrollModelConfigurator
    {

        /// <summary>
        /// Bordro ve İK Ekranlarında Kullanılan Yer Tutucuları Tanımlar
        /// </summary>
        public BPPayrollModelConfigurator()
        {
            // Building an instance runs the whole registration at once, so merely constructing the
            // class resets the shared static catalog. Entries another configurator put into
            // ModelCatalogRepository.Model before this point do not survive. Initialize is public,
            // so it can also be called again later to rebuild the same set.
            Initialize();
        }

        /// <summary>
        /// Süreci Başlat
        /// </summary>
        public void Initialize()
        {
            // The catalog is cleared first, so after each call it holds only the entries
            // registered below. As an example, Id 10 reads PERSON.BIRTHDATE where LREF =
            // @EmployeeId, and PERIDINF.BIRTHDATE where LREF equals the IDREF of the FAMILY row
            // with RELATION = 0 and PERREF = @EmployeeId. Entries on PERHIST, PERFIN or ASSIGN set
            // no AnonymousQueryWhereClause. A Choosable entry with FirstItemModel("", table,
            // column, filter), such as Id 6 with QUALFDEF, CODE and TYP=9, names a lookup table.
            // Other entries pass only one value, "0", "1" or null.
            ModelCatalogRepository.Model.Clear();
            #region ModelRepository.Register

            //SicilYonetimiAkademikUnvan
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 1,
                ColumnNameDisplay = "Akademik Unvanı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "PREFIX",AnonymousQueryWhereClause="LREF = @EmployeeId"},                    
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "PREFIX"}
                }
            }
            );
            //SicilYonetimiAdı

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 2,
                ColumnNameDisplay = "Adı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "NAME",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "NAME"}   ,
                    new TableColumnModel { TableName = "LH_$V(Firm)_FAMILY",ColumnName = "NAME",AnonymousQueryWhereClause="RELATION = 0 AND PERREF = @EmployeeId"}                 
                }
            }
                );
            //SicilYonetimiSoyadı
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 3,
                ColumnNameDisplay = "Soyadı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "SURNAME",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "SURNAME"}     ,
                    new TableColumnModel { TableName = "LH_$V(Firm)_FAMILY",ColumnName = "SURNAME",AnonymousQueryWhereClause="RELATION = 0 AND PERREF = @EmployeeId"}                 
                }
            }
                );

            //SicilYonetimiİkinciAdı

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 4,
                ColumnNameDisplay = "İkinci Adı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "MIDNAME",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "MIDNAME"}                   
                }
            }
                );
            //SicilYonetimiGirisTarihi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 5,
                ColumnNameDisplay = "Giriş Tarihi",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "INDATE",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                }
            }
                );            
            //SicilYonetimiUnvanı
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 6,
                ColumnNameDisplay = "Unvanı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "TITLE",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "TITLE"}     ,
                    new TableColumnModel { TableName = "LH_$V(Firm)_ASSIGN",ColumnName = "PERTITLE"}     
                },
                FirstItemModel = new FirstItemModel("", "LH_$V(Firm)_QUALFDEF", "CODE","TYP=9"),
                Choosable = true
            }
                );
            //SicilYonetimiGorevi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 7,
                ColumnNameDisplay = "Görevi",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_ASSIGN", ColumnName = "TITLE"}
                }
            }
                );
            //SicilYonetimiYoneticisi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 8,
                ColumnNameDisplay = "Yöneticisi",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "SUPREF",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "SUPREF"}
                },
                FirstItemModel = new FirstItemModel(null),
                Choosable = true
            }
                );
            //SicilYonetimiCinsiyeti

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 9,
                ColumnNameDisplay = "Cinsiyeti",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                   new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "SEX",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                   new TableColumnModel {TableName = "LH_$V(Firm)_FAMILY", ColumnName = "SEX",AnonymousQueryWhereClause="RELATION = 0 AND PERREF = @EmployeeId"}
                },
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true
            }
                );

            //SicilYonetimiDogumTarihi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 10,
                ColumnNameDisplay = "Doğum Tarihi",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "BIRTHDATE",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel{TableName="LH_$V(Firm)_PERIDINF",ColumnName="BIRTHDATE",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //SicilYonetimiMedeniHali

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 11,
                ColumnNameDisplay = "Medeni Hali",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "STATUS",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "STATUS"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "STATUS",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                },
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true
            }
                );

            //SicilYonetimiEhliyetSinifi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 12,
                ColumnNameDisplay = "Ehliyet Sınıfı",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DRIVINGCLASS",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "DRIVINGCLASS"},
                },
                FirstItemModel = new FirstItemModel("1"),
                Choosable = true
            }
                );
            //SicilYonetimiEhliyetTarihi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 13,
                ColumnNameDisplay = "Ehliyet Tarihi",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DRIVINGDATE",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //SicilYonetimiOgrenimDurumu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 14,
                ColumnNameDisplay = "Öğrenim Durumu",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Int32,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERSON", ColumnName = "EDUCATION",AnonymousQueryWhereClause="LREF = @EmployeeId"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST", ColumnName = "EDUCATION"}
                }
            }
                );

            //SicilYonetimiMesleği

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 15,
                ColumnNameDisplay = "Mesleği",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "PROFESSION",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "PROFESSION"}
                }
            }
                );
            //SicilYonetimiMeslekKodu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 16,
                ColumnNameDisplay = "Meslek Kodu",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Int32,
                FirstItemModel = new FirstItemModel("", "LH_$V(Firm)_TYPEDEF", "NR","TYP=-44"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel { TableName = "LH_$V(Firm)_PERSON",ColumnName = "JOBREF",AnonymousQueryWhereClause="LREF = @EmployeeId"}
               }
            }
                );
            //SicilYonetimiAskerlikDurumu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 18,
                ColumnNameDisplay = "Askerlik Durumu",
                Category = "Sicil Yönetimi",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERIDINF",ColumnName = "MILTSTATUS",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "MILTSTATUS"}
                }
            }
                );

            //OdemeBilBankaAdi
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 19,
                ColumnNameDisplay = "Banka Adı",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.String,
                FirstItemModel = new FirstItemModel("", "LH_$V(Firm)_QUALFDEF", "CODE","TYP=6"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{ TableName = "LH_$V(Firm)_PERFIN",ColumnName = "BANKNAME"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "BANKNAME"}
                }
            }
           );
            //OdemeBilBranchCode
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 20,
                ColumnNameDisplay = "Banka Şubesi Kodu",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.String,
                FirstItemModel = new FirstItemModel("", "LH_$V(Firm)_QUALFDEF", "CODE","TYP=7"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{ TableName = "LH_$V(Firm)_PERFIN",ColumnName = "BRANCHCODE"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "BANKCODE"}
                }
            }
                );
            //OdemeBilBankBranch
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 109,
                ColumnNameDisplay = "Banka Şubesi Adı",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.String,
                FirstItemModel = new FirstItemModel(null),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{ TableName = "LH_$V(Firm)_PERFIN",ColumnName = "BANKBRANCH"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "BANKBRANCH"}
                }
            }
                );
            //OdemeBilBankaHesapNumarası

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 21,
                ColumnNameDisplay = "Banka Hesap Numarası",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERFIN",ColumnName = "BANKNO"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "BANKNO"}
                }
            }
                );
            //OdemeBilBankaIbanNumarası

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 22,
                ColumnNameDisplay = "Banka IBAN Numarası",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERFIN",ColumnName = "IBANNO"},
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "IBANNO"}
                }
            }
                );
            //OdemeBilEskiHukumlu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 23,
                ColumnNameDisplay = "Eski Hükümlü",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON",ColumnName = "PRISONER",AnonymousQueryWhereClause="LREF = @EmployeeId"}
                }
            }
                );
            //OdemeBilTerorMagduru

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 24,
                ColumnNameDisplay = "Terör Mağduru",
                Category = "Ödeme Bilgileri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERSON",ColumnName = "TERRORINJURED",AnonymousQueryWhereClause="LREF = @EmployeeId"}
                }
            }
                );

            //BordroSakatlikDerecesi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 25,
                ColumnNameDisplay = "Sakatlık Derecesi",
                Category = "Bordro Bilgileri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel {TableName = "LH_$V(Firm)_PERFIN", ColumnName = "INJUREDEGREE"},
                   new TableColumnModel {TableName = "LH_$V(Firm)_FAMILY", ColumnName = "INJUREDEGREE",AnonymousQueryWhereClause="RELATION = 0 AND PERREF = @EmployeeId"}
               }
            }
                );

            //CalismaBilSosyalGuvenlikNumarası

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 26,
                ColumnNameDisplay = "Sosyal Güvenlik Numarası",
                Category = "Çalışma Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{ TableName = "LH_$V(Firm)_PERSON",ColumnName = "SSKNO",AnonymousQueryWhereClause="LREF = @EmployeeId"}
                }
            }
                );
            //CalismaBilSosyalGuvenligeBaslangicTarihi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 27,
                ColumnNameDisplay = "S.G. Başlangıç Tarihi",
                Category = "Çalışma Bilgileri",
                ColumnType = System.Data.DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_PERFIN",ColumnName = "INSSTARTDATE"},
                }
            }
                );   
            
            //NufusCuzdaniTCKimlikNumarası

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 28,
                ColumnNameDisplay = "TC. Kimlik No",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "IDTCNO",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "IDTCNO"},
                    new TableColumnModel{TableName = "LH_$V(Firm)_PERSON", ColumnName = "TTFNO",AnonymousQueryWhereClause="LREF = @EmployeeId"}
                }
            }
                );

            //NufusCuzdaniSeriNo

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 29,
                ColumnNameDisplay = "Seri No",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel { TableName = "LH_$V(Firm)_PERIDINF",ColumnName = "SERIALNO",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                   new TableColumnModel { TableName = "LH_$V(Firm)_PERHIST",ColumnName = "SERIALNO"}
               }
            }
                );
            //NufusCuzdaniBabaAdi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 30,
                ColumnNameDisplay = "Baba Adı",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DADDY",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //NufusCuzdaniAnaAdi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 31,
                ColumnNameDisplay = "Ana Adı",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "MUMMY",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //NufusCuzdaniDogumYeri

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 32,
                ColumnNameDisplay = "Doğum Yeri",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "BIRTHPLACE",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //NufusCuzdaniKanGrubu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 33,
                ColumnNameDisplay = "Kan Grubu",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "BLOODGROUP",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //NufusCuzdaniUyruk

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 34,
                ColumnNameDisplay = "Uyruğu",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "NATIONALITY",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //NufusCuzdaniDini

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 35,
                ColumnNameDisplay = "Dini",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "RELIGION",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //NufusCuzdaniIl

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 36,
                ColumnNameDisplay = "İl",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                Choosable=true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "CITY",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "CITY"}
                }
            }
                );
            //NufusCuzdaniilce

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 37,
                ColumnNameDisplay = "İlçe",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "TOWN",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "TOWN"}
                }
            }
                );

            //NufusCuzdaniMahalleKoy

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 38,
                ColumnNameDisplay = "Mahalle-Köy",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "VILLAGE",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "VILLAGE"}
                }
            }
                );

            //NufusCuzdaniOncekiSoyadi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 39,
                ColumnNameDisplay = "Önceki Soyadı",
                Category = "Nüfus Cüzdanı Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "EXSURNAME",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "EXSURNAME"}
                }
            }
                );

            //PasaportNo

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 40,
                ColumnNameDisplay = "Pasaport No",
                Category = "Pasaport Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "PASSPORTNO",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERHIST", ColumnName = "PASSPORTNO"}
                }
            }
                );
            //PasaportVizeTuru

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 41,
                ColumnNameDisplay = "Vize Türü",
                Category = "Pasaport Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel  {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "VISA_TYPE",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
               }
            }
                );
            //PasaportVizeNo

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 42,
                ColumnNameDisplay = "Vize No",
                Category = "Pasaport Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "VISA_NO",AnonymousQueryWhereClause="LREF = (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //SaglikBilAciklama

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 43,
                ColumnNameDisplay = "Açıklama",
                Category = "Sağlık Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{TableName = "LH_$V(Firm)_HEALTH", ColumnName = "EXP1",AnonymousQueryWhereClause="CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 44,
                ColumnNameDisplay = "Adres Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel  {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 45,
                ColumnNameDisplay = "Adres Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );

            //ErisimBilAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 46,
                ColumnNameDisplay = "Adres Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilTelefonTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 47,
                ColumnNameDisplay = "Telefon Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilTelefonAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 48,
                ColumnNameDisplay = "Telefon Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_CONTACT",ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilTelefonAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 49,
                ColumnNameDisplay = "Telefon Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilCepTelefonTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 50,
                ColumnNameDisplay = "Cep Telefonu Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilCepTelefonAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 51,
                ColumnNameDisplay = "Cep Telefonu Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_CONTACT",ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilCepTelefonAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 52,
                ColumnNameDisplay = "Cep Telefonu Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilCagriCihazTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 53,
                ColumnNameDisplay = "Çağrı Cihazı Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
               }
            }
                );
            //ErisimBilCagriCihazAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 54,
                ColumnNameDisplay = "Çağrı Cihazı Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_CONTACT",ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilCagriCihazAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 55,
                ColumnNameDisplay = "Çağrı Cihazı Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilFaxTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 56,
                ColumnNameDisplay = "Fax Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilFaxAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 57,
                ColumnNameDisplay = "Fax Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilFaxAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 58,
                ColumnNameDisplay = "Fax Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilEPosTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 59,
                ColumnNameDisplay = "Eposta Tanım",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilEPosAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 60,
                ColumnNameDisplay = "Eposta Açıklama 1",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilEPosAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 61,
                ColumnNameDisplay = "Eposta Açıklama 2",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresBulvar

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 62,
                ColumnNameDisplay = "Adres Detayları : Bulvar",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresSokak

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 63,
                ColumnNameDisplay = "Adres Detayları : Sokak",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresDisKapiNo

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 64,
                ColumnNameDisplay = "Adres Detayları : Dış Kapı No",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
               }
            }
                );
            //ErisimBilAdresKoy

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 65,
                ColumnNameDisplay = "Adres Detayları : Köy",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=10 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
               }
            }
                );
            //ErisimBilAdresIlce
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 66,
                ColumnNameDisplay = "Adres Detayları : İlçe",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=8 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );

            //ErisimBilAdresCadde

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 67,
                ColumnNameDisplay = "Adres Detayları : Cadde",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresMahalleSemt

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 68,
                ColumnNameDisplay = "Adres Detayları : Mahalle/Semt",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
               {
                   new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
               }
            }
                );
            //ErisimBilAdresKapiNo

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 69,
                ColumnNameDisplay = "Adres Detayları : İç Kapı No",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresPostaKodu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 70,
                ColumnNameDisplay = "Adres Detayları : Posta Kodu",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=7 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //ErisimBilAdresIl

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 71,
                ColumnNameDisplay = "Adres Detayları : İl",
                Category = "Erişim Bilgileri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = -1 AND LNNR=9 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION = 0 AND PERREF =  @EmployeeId )"}
                }
            }
                );
            //AileBirAdi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 72,
                ColumnNameDisplay = "Adı",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_FAMILY", ColumnName = "NAME",AnonymousQueryWhereClause="RELATION <> 0 AND PERREF = @EmployeeId"}
                }
            }
                );            
            //AileBirSoyadi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 73,
                ColumnNameDisplay = "Soyadı",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_FAMILY", ColumnName = "SURNAME",AnonymousQueryWhereClause="RELATION <> 0 AND PERREF = @EmployeeId"}
                }
            }
                );


            //AileBirMesleki

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 74,
                ColumnNameDisplay = "Mesleği",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "PROFESSION",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirCinsiyet

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 108,
                ColumnNameDisplay = "Cinsiyeti",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel{TableName="LH_$V(Firm)_FAMILY",ColumnName="SEX",AnonymousQueryWhereClause="RELATION <> 0 AND PERREF = @EmployeeId"}
                },
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true
            }
            );

            //AileBirSakatlikDerecesi
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 75,
                ColumnNameDisplay = "Sakatlık Derecesi",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_FAMILY", ColumnName = "INJUREDEGREE",AnonymousQueryWhereClause="RELATION <> 0 AND PERREF = @EmployeeId"},
                    new TableColumnModel {TableName = "LH_$V(Firm)_FAMILYHIST", ColumnName = "INJUREDEGREE",AnonymousQueryWhereClause="CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirNufusSeriTCKimlikNumarasi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 76,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : TC. Kimlik No",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "IDTCNO",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirNufusSeriNumarasi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 77,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Seri No",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "SERIALNO",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusBabaAdi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 78,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Baba Adı",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                   new TableColumnModel  {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "DADDY",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusAnaAdi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 79,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Ana Adı",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "MUMMY",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusDogumYeri

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 80,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Doğum Yeri",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "BIRTHPLACE",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusDogumTarihi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 81,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Doğum Tarihi",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "BIRTHDATE",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirNufusMedeniHali

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 82,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Medeni Hali",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "STATUS",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusKanGrubu

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 83,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Kan Grubu",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.Byte,
                FirstItemModel = new FirstItemModel("0"),
                Choosable = true,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "BLOODGROUP",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusUyruk

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 84,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Uyruğu",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "NATIONALITY",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusDini

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 85,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Dini",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "RELIGION",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusIl

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 86,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : İl",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                Choosable=true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "CITY",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );
            //AileBirNufusIlce

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 87,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : İlçe",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                Choosable = true,
                FirstItemModel = new FirstItemModel(null),
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "TOWN",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirNufusMahalleKoy

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 88,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Mahalle-Köy",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "VILLAGE",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirNufusOncekiSoyadi

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 89,
                ColumnNameDisplay = "Nüfus Cüzdanı Bilgileri : Önceki Soyadı",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_PERIDINF", ColumnName = "EXSURNAME",AnonymousQueryWhereClause="LREF IN (SELECT IDREF FROM LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId)"}
                }
            }
                );

            //AileBirerisimBilTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 90,
                ColumnNameDisplay = "Adres Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel  {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 91,
                ColumnNameDisplay = "Adres Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );

            //AileBirerisimBilAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 92,
                ColumnNameDisplay = "Adres Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 1 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilTelefonTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 93,
                ColumnNameDisplay = "Telefon Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilTelefonAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 94,
                ColumnNameDisplay = "Telefon Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilTelefonAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 95,
                ColumnNameDisplay = "Telefon Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 2 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCepTelefonTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 96,
                ColumnNameDisplay = "Cep Telefonu Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCepTelefonAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 97,
                ColumnNameDisplay = "Cep Telefonu Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCepTelefonAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 98,
                ColumnNameDisplay = "Cep Telefonu Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 3 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCagriCihazTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 99,
                ColumnNameDisplay = "Çağrı Cihazı Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCagriCihazAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 100,
                ColumnNameDisplay = "Çağrı Cihazı Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel { TableName = "LH_$V(Firm)_CONTACT",ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilCagriCihazAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 101,
                ColumnNameDisplay = "Çağrı Cihazı Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 4 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilFaxTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 102,
                ColumnNameDisplay = "Fax Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilFaxAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 103,
                ColumnNameDisplay = "Fax Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilFaxAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 104,
                ColumnNameDisplay = "Fax Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 5 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilEPosTanim

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 105,
                ColumnNameDisplay = "Eposta Tanım",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "DEF",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilEPosAciklama1

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 106,
                ColumnNameDisplay = "Eposta Açıklama 1",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP1",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            //AileBirerisimBilEPosAciklama2

            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 107,
                ColumnNameDisplay = "Eposta Açıklama 2",
                Category = "Aile Bireyleri",
                ColumnType = System.Data.DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel {TableName = "LH_$V(Firm)_CONTACT", ColumnName = "EXP2",AnonymousQueryWhereClause="TYP = 6 AND CARDREF IN ( SELECT LREF FROM  LH_$V(Firm)_FAMILY WHERE RELATION <> 0 AND PERREF = @EmployeeId )"}
                }
            }
                );
            #endregion
        }
    }
}
