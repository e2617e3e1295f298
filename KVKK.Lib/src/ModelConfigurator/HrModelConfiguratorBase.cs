/*
 * Rebuilds the shared placeholder catalog held in ModelCatalogRepository.Model. The constructor
 * calls Initialize, which empties that catalog and then registers one DataPlaceholderModel per
 * personnel field. Each entry carries an Id, a display label, a category string, a DbType and one
 * or more table/column pairs. Some entries are also marked Choosable and given a FirstItemModel
 * built from a single literal, from null, or from an empty string plus a table and column name. A
 * few column pairs add a SQL WHERE fragment built on the @EmployeeId placeholder, and every
 * relative entry sets UpdateSeparately; because the catalog is reached through the type name,
 * every new instance clears and refills the same catalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using KVKK.Enums;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Request;

namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// Declares no fields of its own. All of its effect lands in the catalog reached through
    /// ModelCatalogRepository.Model, so two instances share and overwrite the same entries rather
    /// than each holding a separate list.
    /// </summary>
    public class HrModelConfiguratorBase
    {
        /// <summary>
        /// Construction alone fills the catalog, so code that only needs the entries can create an
        /// instance and drop it. Each construction repeats the full clear-and-register pass, so
        /// creating instances repeatedly costs a full rebuild each time.
        /// </summary>
        public HrModelConfiguratorBase()
        {
            Initialize();
        }

        /// <summary>
        /// Public, so it can be called again on an existing instance to put the catalog back to the
        /// fixed list below. The result depends only on the literals written here, not on anything
        /// stored in the instance.
        /// </summary>
        public void Initialize()
        {
            // Clearing first makes the pass repeatable: a second construction or a second
            // Initialize call starts from an empty catalog, so each Id below is registered once
            // per pass instead of being added again on top of the previous pass. It also removes
            // anything registered into the catalog elsewhere before this call.
            ModelCatalogRepository.Model.Clear();

            #region Özlük
            // Ids start at 2 and are the only key that is unique across the list. Display texts
            // such as "Adı" recur under other categories (Id 93), so lookups should go by Id, not
            // ColumnNameDisplay. This entry names a single column, TBLOZLUK.ADI, with no WHERE
            // fragment and no choice settings.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 2,
                ColumnNameDisplay = "Adı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Most entries in the first category point at TBLOZLUK, but others in
                            // the same category use TBLKIMLIK or TBLILETISIM, so a single category
                            // string can span several tables.
                            TableName = "TBLOZLUK",
                            ColumnName = "ADI"
                        }
                }
            });


            // Same shape as Id 2: a String column with one table/column pair and no Choosable or
            // FirstItemModel setting. Entries that omit those properties get whatever
            // DataPlaceholderModel leaves them at by default.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 3,
                ColumnNameDisplay = "İkinci Adı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "IKINCIADI"
                        }
                }
            });


            // "Soyadı" appears again as Id 94 under "Yakınları". The two entries differ in table
            // (TBLOZLUK here, TBLES_COCUK there) and in column name (SOYADI here, SADI there).
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 4,
                ColumnNameDisplay = "Soyadı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SOYADI"
                        }
                }
            });


            // Ids in this stretch run one apart. A field inserted among them therefore cannot take
            // the next number without clashing with an Id that is already registered.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 5,
                ColumnNameDisplay = "İlk Soyadı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The pair names the table and column exactly as written, as one
                            // TableName and one ColumnName string, with no schema prefix or
                            // quoting.
                            TableName = "TBLOZLUK",
                            ColumnName = "ILKSOYADI"
                        }
                }
            });


            // First TBLKIMLIK entry. The same display text "TC Kimlik No" is reused by Id 92 under
            // "Yakınları", which also uses the column name MERNISNO but on TBLES_COCUK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 6,
                ColumnNameDisplay = "TC Kimlik No",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The table is not implied by position: this entry sits between two
                            // TBLOZLUK entries yet names TBLKIMLIK. Every entry has to state its
                            // own table.
                            TableName = "TBLKIMLIK",
                            ColumnName = "MERNISNO"
                        }
                }
            });


            // Typed String even though the label refers to a number. ColumnType is set by hand on
            // each entry and is not derived from the label or the column name.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 7,
                ColumnNameDisplay = "Sgk Numarası",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SSK_NO"
                        }
                }
            });


            // First DateTime entry. ColumnType is the only thing marking it as a date, since its
            // table/column pair has the same shape as the String entries around it.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 8,
                ColumnNameDisplay = "Sigorta İlk Giriş Tarihi",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SIGORTA_ILK_GIR_TAR"
                        }
                }
            });


            // Plain String entry on TBLOZLUK.EMEK_NO, with no choice settings.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 9,
                ColumnNameDisplay = "Emekli No",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "EMEK_NO"
                        }
                }
            });


            // First Choosable entry, using the single-argument FirstItemModel form with the
            // literal "E". Id 98 on TBLES_COCUK.CINSIYET passes the same literal, so the two
            // entries match only if both are edited together.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 10,
                ColumnNameDisplay = "Cinsiyet",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "CINSIYET"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("E")
            });


            // Single-literal choice with "B". Unlike the "E" pair above, no other entry reuses
            // this literal or the MEDENIHAL column.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 11,
                ColumnNameDisplay = "Medeni Hali",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "MEDENIHAL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("B")
            });


            // DateTime entry on TBLKIMLIK. Its counterpart for TBLES_COCUK is Id 95, which uses
            // column DTAR rather than DOG_TARIH.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 12,
                ColumnNameDisplay = "Doğum Tarihi",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "DOG_TARIH"
                        }
                }
            });


            // The literal "0 RH -" contains spaces and a sign and is passed as one whole string.
            // Id 99 repeats it for TBLES_COCUK.KANGR, so both entries carry identical first-item
            // text.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 13,
                ColumnNameDisplay = "Kan Grubu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "KANGRUBU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0 RH -")
            });


            // First use of the three-argument FirstItemModel form: an empty string, then a table
            // name (TBLMESLEK) and one of its columns (KOD). Unlike most later three-argument
            // entries, ColumnType here is String rather than Int32; Id 89 is the only other such
            // case.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 14,
                ColumnNameDisplay = "Meslek Kodu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // MESLEGI on TBLOZLUK is distinct from MESLEK_ACIKLAMA, which Id 121
                            // at the end of the list registers separately without a lookup.
                            TableName = "TBLOZLUK",
                            ColumnName = "MESLEGI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLMESLEK", "KOD")
            });


            // No Choosable or FirstItemModel settings here, whereas Id 28 further down, on column
            // UYRUKULKEID, is configured with the TBLULKELER lookup.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 15,
                ColumnNameDisplay = "Kimlik - Uyruğu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "UYRUGU"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK. The "Kimlik - " prefix is part of the display text
            // only; it does not change the table or column.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 16,
                ColumnNameDisplay = "Kimlik - Seri Numarası",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "CUZDAN_SERI_NO"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.BABAADI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 17,
                ColumnNameDisplay = "Kimlik - Baba Adı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "BABAADI"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.ANAADI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 18,
                ColumnNameDisplay = "Kimlik - Ana Adı",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "ANAADI"
                        }
                }
            });


            // An Int32 column paired with the three-argument form naming TBLULKELER and ULKEID.
            // Ids 28 and 39 pass exactly the same three arguments, so one lookup table serves
            // three columns spread over two tables.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 19,
                ColumnNameDisplay = "Kimlik - Doğduğu Ülke",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "DOG_ULKE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLULKELER", "ULKEID")
            });


            // String entry with no lookup, although the country field just above (Id 19) has one.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 20,
                ColumnNameDisplay = "Kimlik - Doğum Yeri",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "DOG_YERI"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.DINI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 21,
                ColumnNameDisplay = "Kimlik - Din",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "DINI"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.NUFUS_IL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 22,
                ColumnNameDisplay = "Kimlik - Şehir",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "NUFUS_IL"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.NUFUS_ILCE. Its Id, 23, is the last before a gap in
            // the numbering.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 23,
                ColumnNameDisplay = "Kimlik - İlçe",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "NUFUS_ILCE"
                        }
                }
            });


            // The Id jumps from 23 to 26. No entry with Id 24 or 25 is registered anywhere in
            // Initialize, so code expecting consecutive Ids must not assume this range is filled.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 26,
                ColumnNameDisplay = "Kimlik - Verildiği Yer",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "VERILDIGI_YER"
                        }
                }
            });


            // Plain String entry on TBLKIMLIK.PASAPORTNO.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 27,
                ColumnNameDisplay = "Pasaport - Pasaport No",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "PASAPORTNO"
                        }
                }
            });


            // Second use of the TBLULKELER/ULKEID arguments. Here they are attached to UYRUKULKEID
            // on TBLKIMLIK, an Int32 column like Id 19.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 28,
                ColumnNameDisplay = "Pasaport - Ülke",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLKIMLIK",
                            ColumnName = "UYRUKULKEID"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLULKELER", "ULKEID")
            });


            // First column model carrying an AnonymousQueryWhereClause. The fragment "EmployeeId =
            // @EmployeeId" filters TBLVISA rows by its EmployeeId column, and the value appears
            // only as the @EmployeeId placeholder, which the code running the query has to supply.
            // The lookup uses TBLVISATYPE with column Id.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 29,
                ColumnNameDisplay = "Vize -Vize Tipi",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // TBLVISA uses mixed-case column names (VisaType, EmployeeId), unlike
                            // the upper-case names elsewhere in the list. They are stored exactly
                            // as written.
                            TableName = "TBLVISA",
                            ColumnName = "VisaType",
                            AnonymousQueryWhereClause = "EmployeeId = @EmployeeId"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLVISATYPE", "Id")
            });


            // Repeats the WHERE fragment of Id 29 word for word. The placeholder @EmployeeId has
            // the same spelling in every fragment in the list, including the four on the Evrak
            // entry. ColumnType is Int32 although no lookup is attached.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 30,
                ColumnNameDisplay = "Vize -Vize Numarası",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLVISA",
                            ColumnName = "VisaNumber",
                            AnonymousQueryWhereClause = "EmployeeId = @EmployeeId"
                        }
                }
            });


            // First Choosable entry with FirstItemModel(null): neither a literal nor a table is
            // given. The same null form recurs on the other contact entries, the bank name, the
            // relatives' and references' contact fields, and the Evrak entry.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 31,
                ColumnNameDisplay = "İletişim - İş E-posta",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // TBLILETISIM holds the contact entries that follow, up to Id 44. Each
                            // names a different column of that one table.
                            TableName = "TBLILETISIM",
                            ColumnName = "ISMAIL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Same null-choice shape as Id 31 and on the same table; only the Id, label and column
            // change.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 32,
                ColumnNameDisplay = "İletişim - Kişisel E-Posta",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "SAHSIMAIL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLILETISIM.DAHILI1.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 33,
                ColumnNameDisplay = "İletişim - Dahili 1",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "DAHILI1"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Mirrors Id 33, differing only in the digit of the label and of the column name
            // DAHILI2.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 34,
                ColumnNameDisplay = "İletişim - Dahili 2",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "DAHILI2"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLILETISIM.ISCEPTEL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 35,
                ColumnNameDisplay = "İletişim - İş Cep Telefonu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "ISCEPTEL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLILETISIM.SAHSICEPTEL, pairing with Id 35.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 36,
                ColumnNameDisplay = "İletişim - Kişisel Cep Telefonu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "SAHSICEPTEL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Last of the Choosable contact entries in this category, again with
            // FirstItemModel(null).
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 37,
                ColumnNameDisplay = "İletişim - Ev Telefonu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVTEL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Not Choosable, unlike the contact entries just above it, even though it reads from
            // the same TBLILETISIM table.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 38,
                ColumnNameDisplay = "Ev Adresi",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVADRESI"
                        }
                }
            });


            // Third use of the TBLULKELER/ULKEID lookup, here on TBLILETISIM.EVULKE. The same
            // three arguments appear on Ids 19 and 28.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 39,
                ColumnNameDisplay = "Ev Adresi - Ülke",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVULKE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLULKELER", "ULKEID")
            });


            // Address parts from here to Id 44 are plain String columns on TBLILETISIM with no
            // choice settings.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 40,
                ColumnNameDisplay = "Ev Adresi - Bulvar",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVADRBULVAR"
                        }
                }
            });


            // Plain String entry on TBLILETISIM.EVADRCADDE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 41,
                ColumnNameDisplay = "Ev Adresi - Cadde",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVADRCADDE"
                        }
                }
            });


            // Plain String entry on TBLILETISIM.EVADRSOKAK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 42,
                ColumnNameDisplay = "Ev Adresi - Sokak",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVADRSOKAK"
                        }
                }
            });


            // Plain String entry on TBLILETISIM.EVADRKOY.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 43,
                ColumnNameDisplay = "Ev Adresi - Köy",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLILETISIM",
                            ColumnName = "EVADRKOY"
                        }
                }
            });


            // Kept as String rather than a numeric type, so any leading zeros in the stored value
            // are not lost to a numeric conversion based on ColumnType.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 44,
                ColumnNameDisplay = "Ev Adresi - Posta Kodu",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Last entry of the first category block. The next region switches the
                            // category string to "Tahsil".
                            TableName = "TBLILETISIM",
                            ColumnName = "EVPOSTAKODU"
                        }
                }
            });
            #endregion

            #region Tahsil

            // The category changes to "Tahsil", but this entry reads TBLOZLUK rather than
            // TBLTAHSIL. Its lookup arguments are TBLEGITIMDURUMU and EGITIMDURUMID.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 45,
                ColumnNameDisplay = "Eğitim Durumu",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The table in each entry decides where the value lives. Category and
                            // region only group entries and do not imply TBLTAHSIL.
                            TableName = "TBLOZLUK",
                            ColumnName = "BTAHSILID"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLEGITIMDURUMU", "EGITIMDURUMID")
            });


            // Single-literal choice with "D" on a String column of TBLOZLUK. No other entry reuses
            // this literal.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 46,
                ColumnNameDisplay = "Okumakta Olduğu Okul",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "DEVAMETTIGITAHSILI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("D")
            });
            

            // First entry on TBLTAHSIL, which holds the rest of this category.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 47,
                ColumnNameDisplay = "İlköğretim - İlköğretim Okul Adı",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The column name is written in full (ILKOKULISMI). No prefix is added
                            // to the TableName or ColumnName strings.
                            TableName = "TBLTAHSIL",
                            ColumnName = "ILKOKULISMI"
                        }
                }
            });


            // Plain String entry on TBLTAHSIL.LISEOKULISMI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 48,
                ColumnNameDisplay = "Lise",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISEOKULISMI"
                        }
                }
            });


            // Lookup on TBLLISETIPI with column TIPID. TBLUNVTIPI also uses a column called TIPID
            // (Ids 53, 58, 63), so only the table and column together identify a lookup.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 49,
                ColumnNameDisplay = "Lise Tipi",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISETIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLLISETIPI", "TIPID")
            });


            // Lookup on TBLLISEBOLUMU with column BOLUMID. TBLUNVBOLUM later uses the same column
            // name, which again shows that the column name alone is not enough.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 50,
                ColumnNameDisplay = "Lise Bölümü",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISEBOLUMU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLLISEBOLUMU", "BOLUMID")
            });


            // Starts three blocks of five entries each: Ids 51–55, 56–60 and 61–65. Each block
            // lists type, name, degree type, faculty and department in the same order, with
            // columns differing only in the digit after LISANS. In every block the first entry is
            // String with the literal "1", while the other four are Int32 lookups.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 51,
                ColumnNameDisplay = "İlk Üniversite - Üniversite Tipi",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The digit in LISANS1TIPI ties this entry to the first block. The
                            // second and third blocks use LISANS2TIPI and LISANS3TIPI.
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS1TIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("1")
            });


            // The TBLUNIVERSITE/UNIVERSITEID arguments are shared by Ids 57, 62, 66 and 69 as
            // well, so five columns use one university lookup.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 52,
                ColumnNameDisplay = "İlk Üniversite - Üniversite Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS1UNIVERSITE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNIVERSITE", "UNIVERSITEID")
            });


            // Degree-type lookup on TBLUNVTIPI with column TIPID. It is repeated unchanged in Ids
            // 58 and 63.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 53,
                ColumnNameDisplay = "İlk Üniversite - Lisans / Ön Lisans Tipi",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS1UNVTIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVTIPI", "TIPID")
            });


            // Faculty lookup on TBLFAKULTE with column FAKULTEID. It is repeated in Ids 59 and 64.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 54,
                ColumnNameDisplay = "İlk Üniversite - Fakülte Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS1FAKULTE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLFAKULTE", "FAKULTEID")
            });


            // Department lookup on TBLUNVBOLUM with column BOLUMID. It is shared by Ids 60, 65, 68
            // and 71.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 55,
                ColumnNameDisplay = "İlk Üniversite - Bölüm",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS1BOLUM"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVBOLUM", "BOLUMID")
            });


            // Second block: its Id is the first block's plus five (51 + 5 = 56), and its column
            // prefix changes from LISANS1 to LISANS2. All other settings copy Id 51, including the
            // literal "1".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 56,
                ColumnNameDisplay = "İkinci Üniversite - Üniversite Tipi",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS2TIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("1")
            });


            // Copies Id 52 apart from the Id and the column LISANS2UNIVERSITE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 57,
                ColumnNameDisplay = "İkinci Üniversite - Üniversite Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS2UNIVERSITE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNIVERSITE", "UNIVERSITEID")
            });

            // Copies Id 53 apart from the Id and the column LISANS2UNVTIPI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 58,
                ColumnNameDisplay = "İkinci Üniversite - Lisans / Ön Lisans Tipi",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS2UNVTIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVTIPI", "TIPID")
            });


            // Copies Id 54 apart from the Id and the column LISANS2FAKULTE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 59,
                ColumnNameDisplay = "İkinci Üniversite - Fakülte Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS2FAKULTE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLFAKULTE", "FAKULTEID")
            });


            // Copies Id 55 apart from the Id and the column LISANS2BOLUM. It closes the second
            // block.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 60,
                ColumnNameDisplay = "İkinci Üniversite - Bölüm",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS2BOLUM"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVBOLUM", "BOLUMID")
            });


            // Third block: 56 + 5 = 61, with prefix LISANS3. As in the other two blocks, the type
            // entry is String with the literal "1".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 61,
                ColumnNameDisplay = "Üçüncü Üniversite - Üniversite Tipi",
                Category = "Tahsil",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS3TIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("1")
            });


            // Copies Ids 52 and 57 apart from the Id and the column LISANS3UNIVERSITE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 62,
                ColumnNameDisplay = "Üçüncü Üniversite - Üniversite Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS3UNIVERSITE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNIVERSITE", "UNIVERSITEID")
            });


            // Copies Ids 53 and 58 apart from the Id and the column LISANS3UNVTIPI.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 63,
                ColumnNameDisplay = "Üçüncü Üniversite - Lisans / Ön Lisans Tipi",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS3UNVTIPI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVTIPI", "TIPID")
            });


            // Copies Ids 54 and 59 apart from the Id and the column LISANS3FAKULTE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 64,
                ColumnNameDisplay = "Üçüncü Üniversite - Fakülte Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS3FAKULTE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLFAKULTE", "FAKULTEID")
            });


            // Closes the third block, using the same department lookup as Ids 55 and 60.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 65,
                ColumnNameDisplay = "Üçüncü Üniversite - Bölüm",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "LISANS3BOLUM"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVBOLUM", "BOLUMID")
            });


            // The label has no suffix, yet the entry points at YUKSEKUNIVERSITE with the
            // university lookup. The graduate and doctoral groups have three entries each
            // (university, institute, department) and no type entry, unlike the five-entry blocks
            // above.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 66,
                ColumnNameDisplay = "Yüksek Lisans",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The YUKSEK prefix ties Ids 66–68 together, in the same way the
                            // DOKTORA prefix ties Ids 69–71.
                            TableName = "TBLTAHSIL",
                            ColumnName = "YUKSEKUNIVERSITE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNIVERSITE", "UNIVERSITEID")
            });


            // Institute lookup on TBLENSTITU with column ENSTITUID. Id 70 reuses it for the
            // doctoral group.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 67,
                ColumnNameDisplay = "Yüksek Lisans - Enstitu Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "YUKSEKENSTITU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLENSTITU", "ENSTITUID")
            });


            // Department lookup identical to the undergraduate ones, on YUKSEKBOLUM.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 68,
                ColumnNameDisplay = "Yüksek Lisans - Bölüm",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "YUKSEKBOLUM"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVBOLUM", "BOLUMID")
            });


            // Doctoral group: same university lookup as Ids 52, 57, 62 and 66, on
            // DOKTORAUNIVERSITE.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 69,
                ColumnNameDisplay = "Doktora - Üniversite Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "DOKTORAUNIVERSITE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNIVERSITE", "UNIVERSITEID")
            });


            // Same institute lookup as Id 67, on DOKTORAENSTITU.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 70,
                ColumnNameDisplay = "Doktora - Enstitu Adı",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "DOKTORAENSTITU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLENSTITU", "ENSTITUID")
            });


            // Last "Tahsil" entry. It uses the TBLUNVBOLUM/BOLUMID lookup for a fifth time.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 71,
                ColumnNameDisplay = "Doktora - Bölüm",
                Category = "Tahsil",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLTAHSIL",
                            ColumnName = "DOKTORABOLUM"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLUNVBOLUM", "BOLUMID")
            });
            #endregion

            #region SGK

            // The category becomes "SGK". This is a Byte column, yet its FirstItemModel literal is
            // the string "0". The same "0" is passed for Ids 74 (Double), 79 (Int16) and 81
            // (Byte), so the literal is text whatever the ColumnType.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 72,
                ColumnNameDisplay = "Engellilik Derecesi",
                Category = "SGK",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATLIK_DRC"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });


            // Lookup on TBLSAKATKATEGORI with column KATEGORIID, on an Int32 column.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 73,
                ColumnNameDisplay = "Engellilik Kategorisi",
                Category = "SGK",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATKATEGORI"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLSAKATKATEGORI", "KATEGORIID")
            });


            // The only Double entry in the list. Its literal "0" is still passed as a string.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 74,
                ColumnNameDisplay = "Engellilik Oranı",
                Category = "SGK",
                ColumnType = DbType.Double,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATORAN"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });


            // Plain String entry with no choice settings, between two Choosable entries.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 75,
                ColumnNameDisplay = "Engellilik Tanımı",
                Category = "SGK",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATACIKLAMA"
                        }
                }
            });


            // The literal "H" is shared with Ids 80 and 104, so all three start from the same
            // first-item text.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 76,
                ColumnNameDisplay = "Süreli Özürlü",
                Category = "SGK",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SURELISAKATLIK"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });


            // Start date of a DateTime pair with Id 78. The two use unrelated column names
            // (SAKATLIKBASTAR and SAKATEXPIRE), so the pairing shows only in Ids and labels.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 77,
                ColumnNameDisplay = "Engellilik Başlangıç Tarihi",
                Category = "SGK",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATLIKBASTAR"
                        }
                }
            });


            // End date of the pair started by Id 77.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 78,
                ColumnNameDisplay = "Engellilik Bitiş Tarihi",
                Category = "SGK",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "SAKATEXPIRE"
                        }
                }
            });


            // The only Int16 entry in the list, with the literal "0".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 79,
                ColumnNameDisplay = "Terör Mağduru",
                Category = "SGK",
                ColumnType = DbType.Int16,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "TERORLEMUCADELE"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });


            // String column with the literal "H", like Ids 76 and 104.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 80,
                ColumnNameDisplay = "Göçmen",
                Category = "SGK",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "GOCMEN"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });


            // Byte column with the literal "0", matching Id 72. It is the last "SGK" entry.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 81,
                ColumnNameDisplay = "Eski Hükümlü",
                Category = "SGK",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOZLUK",
                            ColumnName = "ESKIHUKUMLU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });

            #endregion
            
            #region Ölçüler

            // The category becomes "Ölçü Bilgileri". All six entries here are String columns on
            // TBLOLCULER with no choice settings, including Boyu and Kilosu, so as far as
            // ColumnType goes their values are text.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 82,
                ColumnNameDisplay = "Boyu",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // TBLOLCULER is used only by Ids 82–87.
                            TableName = "TBLOLCULER",
                            ColumnName = "BOY"
                        }
                }
            });


            // Plain String entry on TBLOLCULER.KILO.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 83,
                ColumnNameDisplay = "Kilosu",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Same table as Id 82. Only the column changes, to KILO.
                            TableName = "TBLOLCULER",
                            ColumnName = "KILO"
                        }
                }
            });


            // Plain String entry on TBLOLCULER.ALTBEDEN.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 84,
                ColumnNameDisplay = "Pantolon Bedeni",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The column ALTBEDEN pairs with USTBEDEN in the next entry.
                            TableName = "TBLOLCULER",
                            ColumnName = "ALTBEDEN"
                        }
                }
            });


            // Plain String entry on TBLOLCULER.USTBEDEN.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 85,
                ColumnNameDisplay = "Gömlek Bedeni",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOLCULER",
                            ColumnName = "USTBEDEN"
                        }
                }
            });


            // Plain String entry on TBLOLCULER.SAPKABEDEN.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 86,
                ColumnNameDisplay = "Şapka Bedeni",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLOLCULER",
                            ColumnName = "SAPKABEDEN"
                        }
                }
            });


            // Kept as String, like every entry in this category.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 87,
                ColumnNameDisplay = "Ayakkabı Numarası",
                Category = "Ölçü Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Last "Ölçü Bilgileri" entry.
                            TableName = "TBLOLCULER",
                            ColumnName = "AYAKKABINO"
                        }
                }
            });

            #endregion

            #region Banka

            // The category becomes "Banka Hesap". Only the columns with the _1 suffix on
            // TBLBANKAHES are registered, for bank, branch, account and IBAN. This one is
            // Choosable with FirstItemModel(null).
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 88,
                ColumnNameDisplay = "Banka",
                Category = "Banka Hesap",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // The _1 suffix is part of the column name as written, and no other
                            // suffix of these columns appears in the list.
                            TableName = "TBLBANKAHES",
                            ColumnName = "BANKA_1"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Branch lookup on TBLBANKA_SUBE with column SUBEKODU. Like Id 14, it is a
            // three-argument lookup on a String column rather than Int32.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 89,
                ColumnNameDisplay = "Şube",
                Category = "Banka Hesap",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Branch column SUBE_1 sits on the same table and suffix as BANKA_1
                            // above.
                            TableName = "TBLBANKAHES",
                            ColumnName = "SUBE_1"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLBANKA_SUBE", "SUBEKODU")
            });


            // Plain String entry on TBLBANKAHES.HESAP_1.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 90,
                ColumnNameDisplay = "Hesap No",
                Category = "Banka Hesap",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Plain String entry with no choice settings.
                            TableName = "TBLBANKAHES",
                            ColumnName = "HESAP_1"
                        }
                }
            });


            // String entry on TBLBANKAHES.IBAN_1. It closes the bank block.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 91,
                ColumnNameDisplay = "IBAN",
                Category = "Banka Hesap",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLBANKAHES",
                            ColumnName = "IBAN_1"
                        }
                }
            });

            #endregion
            
            #region Yakınları
            
            // The category becomes "Yakınları". Every entry in this region sets UpdateSeparately =
            // true on its column model, and no entry outside it does. All of them point at
            // TBLES_COCUK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 92,
                ColumnNameDisplay = "TC Kimlik No",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // UpdateSeparately is a property of the TableColumnModel, not of the
                            // DataPlaceholderModel. It applies to the table/column pair, not to
                            // the entry as a whole.
                            TableName = "TBLES_COCUK",
                            ColumnName = "MERNISNO",
                            UpdateSeparately = true
                        }
                }
            });


            // Same label as Id 2, but on TBLES_COCUK with UpdateSeparately set. Only the Id
            // separates the two.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 93,
                ColumnNameDisplay = "Adı",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Column ADI is the same name as on TBLOZLUK. Each pair is resolved by
                            // table and column together.
                            TableName = "TBLES_COCUK",
                            ColumnName = "ADI",
                            UpdateSeparately = true
                        }
                }
            });


            // The column here is SADI, not SOYADI as on Id 4, even though the labels match.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 94,
                ColumnNameDisplay = "Soyadı",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "SADI",
                            UpdateSeparately = true
                        }
                }
            });


            // DateTime entry, the relatives' counterpart of Id 12.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 95,
                ColumnNameDisplay = "Doğum Tarihi",
                Category = "Yakınları",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "DTAR",
                            UpdateSeparately = true
                        }
                }
            });


            // Plain String entry on TBLES_COCUK.DYER.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 96,
                ColumnNameDisplay = "Doğum Yeri",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "DYER",
                            UpdateSeparately = true
                        }
                }
            });


            // The column UYRUGU shares its name with Id 15 on TBLKIMLIK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 97,
                ColumnNameDisplay = "Vatandaşlık",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "UYRUGU",
                            UpdateSeparately = true
                        }
                }
            });


            // Choosable with "E", the same literal as Id 10. It is the only relative entry that
            // pairs UpdateSeparately with a single-literal choice other than Ids 99 and 104.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 98,
                ColumnNameDisplay = "Cinsiyet",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "CINSIYET",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("E")
            });


            // Repeats the literal "0 RH -" of Id 13, on column KANGR.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 99,
                ColumnNameDisplay = "Kan Grubu",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "KANGR",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0 RH -")
            });


            // Null-choice entry. It uses the same FirstItemModel(null) form as the contact entries
            // of the first category.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 100,
                ColumnNameDisplay = "E-posta",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "EMAIL",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLES_COCUK.CEPTEL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 101,
                ColumnNameDisplay = "Cep Telefonu",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "CEPTEL",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLES_COCUK.TEL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 102,
                ColumnNameDisplay = "Telefon",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "TEL",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Plain String entry, not Choosable, like the home address entry Id 38.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 103,
                ColumnNameDisplay = "Adres",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "ADRES",
                            UpdateSeparately = true
                        }
                }
            });


            // Literal "H", matching Ids 76 and 80.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 104,
                ColumnNameDisplay = "Çalışıyor mu",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "CALISMADURUM",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });


            // Free String column MESLEGI with no lookup. Id 14 on TBLOZLUK.MESLEGI does use the
            // TBLMESLEK lookup.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 105,
                ColumnNameDisplay = "Mesleği",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "MESLEGI",
                            UpdateSeparately = true
                        }
                }
            });


            // Lookup on TBLSEKTOR with column SEKTORID. Id 113 on TBLREFERANS reuses the same
            // arguments.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 106,
                ColumnNameDisplay = "Sektör Adı",
                Category = "Yakınları",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "SEKTORU",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLSEKTOR", "SEKTORID")
            });


            // Lookup on TBLISALANI with column ISALANIID. No other entry uses it.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 107,
                ColumnNameDisplay = "İş Alanı Adı",
                Category = "Yakınları",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "ISALANI",
                            UpdateSeparately = true
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLISALANI", "ISALANIID")
            });


            // Last relative entry: a plain String column, still with UpdateSeparately set.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 108,
                ColumnNameDisplay = "Şuan Çalıştığı İşyeri",
                Category = "Yakınları",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLES_COCUK",
                            ColumnName = "CURRENTWORKPLACE",
                            UpdateSeparately = true
                        }
                }
            });
            #endregion
            
            #region Referans

            // The category becomes "Referans". All entries here point at TBLREFERANS and leave
            // UpdateSeparately unset, unlike the block before.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 109,
                ColumnNameDisplay = "Yakınlık Derecesi",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // Plain String entry on TBLREFERANS.ILGISI.
                            TableName = "TBLREFERANS",
                            ColumnName = "ILGISI"
                        }
                }
            });


            // Plain String entry on TBLREFERANS.ISIM.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 110,
                ColumnNameDisplay = "İsim",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "ISIM"
                        }
                }
            });


            // Plain String entry on TBLREFERANS.KURUM.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 111,
                ColumnNameDisplay = "Kurum",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "KURUM"
                        }
                }
            });


            // Plain String entry on TBLREFERANS.UNVAN.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 112,
                ColumnNameDisplay = "Unvan",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "UNVAN"
                        }
                }
            });


            // Same TBLSEKTOR/SEKTORID lookup as Id 106, on another table.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 113,
                ColumnNameDisplay = "Sektör",
                Category = "Referans",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "SEKTORU"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("", "TBLSEKTOR", "SEKTORID")
            });


            // Null-choice entry, like the other contact-style fields.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 114,
                ColumnNameDisplay = "Telefon",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "TELEFON"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLREFERANS.CEPTEL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 115,
                ColumnNameDisplay = "Cep Telefonu",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "CEPTEL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Null-choice entry on TBLREFERANS.EMAIL.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 116,
                ColumnNameDisplay = "E-posta",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "EMAIL"
                        }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });


            // Last "Referans" entry: a plain String column. Ids 118 and 119 are not registered, so
            // the next Id is 120.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 117,
                ColumnNameDisplay = "Notlar",
                Category = "Referans",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            TableName = "TBLREFERANS",
                            ColumnName = "NOTLAR"
                        }
                }
            });
            #endregion
            
            #region Dosya
            // The only Binary entry and the only one with several column models. The four models
            // are identical in table and column (TBLEVRAK.BILGI) and differ only in their WHERE
            // fragment, so a single placeholder collects documents reached through four different
            // routes.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 120,
                ColumnNameDisplay = "Evrak",
                Category = "Evrak",
                ColumnType = DbType.Binary,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        // Each fragment selects KAYITNO values from a subquery keyed on
                        // @EmployeeId. The first reads TBLOZLUK_EVRAK directly by OZLUKID. The
                        // other three join a link table to its parent table (TBLIZIN_EVRAK to
                        // TBLDEVAMSIZLIK, TBLODULCEZA_EVRAK to TBLODULCEZA,
                        // TBLEGTGERCEKKATILIMCI_EVRAK to TBLEGITIM) before filtering on OZLUKID.
                        // Adding another route means adding a fifth model of the same shape.
                        TableName = "TBLEVRAK",
                        ColumnName = "BILGI",
                        AnonymousQueryWhereClause = "KAYITNO IN (SELECT EVRAKID FROM TBLOZLUK_EVRAK WHERE OZLUKID = @EmployeeId)"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLEVRAK",
                        ColumnName = "BILGI",
                        AnonymousQueryWhereClause = "KAYITNO IN (SELECT EVRAKID FROM TBLIZIN_EVRAK IE INNER JOIN TBLDEVAMSIZLIK D ON IE.DEVAMSIZID = D.DEVAMSIZID WHERE OZLUKID = @EmployeeId)"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLEVRAK",
                        ColumnName = "BILGI",
                        AnonymousQueryWhereClause = "KAYITNO IN (SELECT EVRAKID FROM TBLODULCEZA_EVRAK OCE INNER JOIN TBLODULCEZA OC ON OCE.ODULCEZAID = OC.ODULCEZAID WHERE OZLUKID = @EmployeeId)"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLEVRAK",
                        ColumnName = "BILGI",
                        AnonymousQueryWhereClause = "KAYITNO IN (SELECT EVRAKID FROM TBLEGTGERCEKKATILIMCI_EVRAK EGKE INNER JOIN TBLEGITIM E ON EGKE.EGITIMID = E.EGITIMID WHERE OZLUKID = @EmployeeId)"
                    }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(null)
            });

            #endregion

            #region Meslek

            // It sits in its own region, but its category string is "Özlük Bilgileri", so anything
            // grouping by Category places it with the first block. It is the highest Id in the
            // list.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 121,
                ColumnNameDisplay = "Meslek",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                        {
                            // MESLEK_ACIKLAMA is a separate column from MESLEGI (Id 14) and is
                            // registered as free String text with no lookup.
                            TableName = "TBLOZLUK",
                            ColumnName = "MESLEK_ACIKLAMA"
                        }
                }
            });
            #endregion

        }
    }
}
