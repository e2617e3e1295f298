/*
 * Fills the shared catalog at ModelCatalogRepository.Model with a fixed set of field definitions.
 * Each definition maps a numeric Id, a display label, a category label and a DbType to one or more
 * table-and-column pairs. Building the class runs Initialize, which calls Clear once and then
 * makes one Register call per field, 55 in all, in ascending Id order. Some column entries carry
 * SQL filter text that uses an @EmployeeId parameter, so the code that reads them has to bind that
 * parameter. Entries marked Choosable also get a FirstItemModel, built either from one value or
 * from an empty string plus a table name and a column name.
 */
using KVKK.Lib;
using KVKK.Lib.DataProvider;
using KVKK.Objects;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using System.Collections.Generic;
using System.Data;
namespace KVKK.Lib.ModelConfigurator
{
    /// <summary>
    /// The class has no fields of its own, and all of its work goes through the static
    /// ModelCatalogRepository.Model member. Two instances therefore act on the same catalog.
    /// Creating a second instance runs the whole Clear-and-Register sequence again against that one
    /// shared object.
    /// </summary>
    public class DorlevelPayrollModelConfigurator
    {
        /// <summary>
        /// Because the constructor calls Initialize, a plain new is enough to fill the catalog.
        /// Callers need no separate setup step, but Initialize stays public and can also be called
        /// directly later.
        /// </summary>
        public DorlevelPayrollModelConfigurator()
        {
            // The full registration runs on every construction. Creating an instance therefore
            // always rebuilds all 55 definitions from scratch instead of reusing earlier objects.
            Initialize();
        }

        /// <summary>
        /// Builds each DataPlaceholderModel inline with an object initializer and passes it
        /// straight to Register. Nothing is returned, and the method keeps no reference to the
        /// objects it creates. The catalog is the only place they go.
        /// </summary>
        public void Initialize()
        {
            // Clear runs before every Register call, so the reset finishes before any of this set
            // is added. If the call were moved further down, the entries registered above it would
            // be subject to the reset as well. Registration order matters in that sense.
            ModelCatalogRepository.Model.Clear();


            // Id 1 gives one field two sources. The first is HITAP in TBLOZLUK with no filter. The
            // second is UNVAN in TBLSICILGECMIS with a filter that picks rows by SICILNO. The same
            // rule holds below: columns from TBLSICILGECMIS and TBLSICILAY always carry this exact
            // filter text, and columns from TBLOZLUK, TBLKIMLIK, TBLILETISIM, TBLSICIL and
            // TBLES_COCUK never carry one.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 1,
                ColumnNameDisplay = "Ünvan",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        // HITAP comes first in the list and has no AnonymousQueryWhereClause.
                        // Nothing in this entry says how its rows are narrowed to one employee;
                        // only the second source spells that out.
                        TableName = "TBLOZLUK",
                        ColumnName = "HITAP"
                    },new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "UNVAN",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            // Ids 2 to 4 each map to a single TBLOZLUK column with DbType.String and have no
            // filter and no choice setup. This is the plainest shape an entry takes in this
            // method.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 2,
                ColumnNameDisplay = "Adı",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        // The column name ADI is also used under Id 52, in TBLES_COCUK. Only
                        // TableName tells the two apart, so TableName and ColumnName must be
                        // edited together.
                        TableName = "TBLOZLUK",
                        ColumnName = "ADI"
                    }
                }
            });
            // The TBLOZLUK column here is SOYADI, while Id 53 reads SADI from TBLES_COCUK. Column
            // names differ per table, so a name cannot be copied from one entry to another without
            // checking the target table.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 3,
                ColumnNameDisplay = "Soyadı",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "SOYADI"
                    }
                }
            });
            // Id 4 uses the same single-source string form as Ids 2 and 3. It reads ILKSOYADI from
            // TBLOZLUK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 4,
                ColumnNameDisplay = "İlk Soyadı",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "ILKSOYADI"
                    }
                }
            });
            // Id 5 has the same two-source shape as Id 1. GOREV_TANIMI comes unfiltered from
            // TBLOZLUK, and GOREVI comes from TBLSICILGECMIS under the employee filter. The column
            // names differ between the two tables.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 5,
                ColumnNameDisplay = "Görev",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        // The filter's subquery goes through TBLSICIL. It collects every SICILNO
                        // whose OZLUKID equals @EmployeeId, and DISTINCT removes repeats. For
                        // example, if two TBLSICIL rows give one employee two SICILNO values,
                        // TBLSICILGECMIS rows for both values match.
                        TableName = "TBLOZLUK",
                        ColumnName = "GOREV_TANIMI"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "GOREVI",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            // Id 6 is the first Choosable entry. It is also the only one whose FirstItemModel uses
            // the three-argument form: an empty first value, the table name TBLMESLEK and the
            // column name KOD. Every other FirstItemModel in this method passes a single string.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 6,
                ColumnNameDisplay = "Meslek Kodu",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        // The TBLSICILGECMIS source for this field is S_YEDEK1, not a column named
                        // like MESLEGI. The sources of one field do not have to share a column
                        // name, and nothing here checks that they match.
                        TableName = "TBLOZLUK",
                        ColumnName = "MESLEGI"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "S_YEDEK1",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel(string.Empty, "TBLMESLEK", "KOD")
            });
            // Id 7 is the first entry typed DbType.DateTime. The only others with that type are Id
            // 14 (DOG_TARIH) and Id 54 (DTAR).
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 7,
                ColumnNameDisplay = "Sigorta Giriş Tarihi",
                Category = "Personel Sabit Bilgileri",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "SIGORTA_ILK_GIR_TAR"
                    }
                }
            });
            // Id 8 starts the Personel Nüfus Bilgileri category, which runs through Id 36. The
            // "Kimlik - " prefix on the display labels is only text. The table comes from
            // TableName alone, as Id 15 below shows.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 8,
                ColumnNameDisplay = "Kimlik - Seri No",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "CUZDAN_SERI_NO"
                    }
                }
            });
            // MERNISNO appears again under Id 51, read from TBLES_COCUK. The two Ids keep the
            // employee's value and the related person's value apart even though the column name is
            // the same.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 9,
                ColumnNameDisplay = "Kimlik - TC Kimlik No",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "MERNISNO"
                    }
                }
            });
            // Ids 10 and 11 are single TBLKIMLIK string columns with no filter. They differ only
            // in Id, label and column name.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 10,
                ColumnNameDisplay = "Kimlik - Baba Adı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "BABAADI"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 11,
                ColumnNameDisplay = "Kimlik - Ana Adı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "ANAADI"
                    }
                }
            });
            // UYRUGU here comes from TBLKIMLIK. Id 57 reads a column with the same name from
            // TBLES_COCUK.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 12,
                ColumnNameDisplay = "Kimlik - Uyruğu",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "UYRUGU"
                    }
                }
            });
            // Ids 13 and 14 read the employee's TBLKIMLIK columns DOG_YERI and DOG_TARIH. Id 13 is
            // a string, while Id 14 is typed DbType.DateTime.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 13,
                ColumnNameDisplay = "Kimlik - Doğum Yeri",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "DOG_YERI"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 14,
                ColumnNameDisplay = "Kimlik - Doğum Tarihi",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "DOG_TARIH"
                    }
                }
            });
            // Id 15 is grouped and labelled with the TBLKIMLIK fields around it, yet it reads
            // CINSIYET from TBLOZLUK. It is Choosable with the single-value FirstItemModel "E",
            // the same value Id 58 uses for TBLES_COCUK.CINSIYET.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 15,
                ColumnNameDisplay = "Kimlik - Cinsiyeti",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "CINSIYET"
                    },
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("E")
            });
            // Id 16 is a single TBLKIMLIK string column with no choice setup, unlike its
            // neighbours Ids 15 and 17.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 16,
                ColumnNameDisplay = "Kimlik - Dini",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "DINI"
                    }
                }
            });
            // FirstItemModel here takes the multi-character value "0 RH -". The single-value form
            // is therefore not limited to one-letter values.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 17,
                ColumnNameDisplay = "Kimlik - Kan Grubu",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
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
            // Ids 18 to 21 read the NUFUS_ columns of TBLKIMLIK. These are a separate set from the
            // EVADR columns of TBLILETISIM used by Ids 24 to 32, so the two Köy fields, Ids 21 and
            // 32, point to different tables.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 18,
                ColumnNameDisplay = "Kimlik - İl",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "NUFUS_IL"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 19,
                ColumnNameDisplay = "Kimlik - İlçe",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "NUFUS_ILCE"
                    }
                }
            });
            // Ids 20 and 21 follow the same plain TBLKIMLIK pattern as Ids 18 and 19. They use the
            // NUFUS_MAH and NUFUS_KOY columns.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 20,
                ColumnNameDisplay = "Kimlik - Mahalle",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "NUFUS_MAH"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 21,
                ColumnNameDisplay = "Kimlik - Köy",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "NUFUS_KOY"
                    }
                }
            });
            // Id 22 has the longest source list: three columns, all named MEDENIHAL, in TBLOZLUK,
            // TBLSICILGECMIS and TBLSICILAY. The last two carry the same employee filter text. It
            // is Choosable with the single value "B".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 22,
                ColumnNameDisplay = "Kimlik - Medeni Hali",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "MEDENIHAL"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "MEDENIHAL",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "MEDENIHAL",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("B")
            });
            // Ids 23 to 33 all read TBLILETISIM with DbType.String and no filter. Id 23 takes the
            // whole EVADRESI column, and the following Ids take the separate address-part columns.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 23,
                ColumnNameDisplay = "Adres",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRESI"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 24,
                ColumnNameDisplay = "Adres - Bulvar",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRBULVAR"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 25,
                ColumnNameDisplay = "Adres - Cadde",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRCADDE"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 26,
                ColumnNameDisplay = "Adres - Sokak",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRSOKAK"
                    }
                }
            });
            // The Id jumps from 26 to 28 here and later from 29 to 32. Ids 27, 30 and 31 are not
            // registered anywhere in this method, so Id values are not a dense run.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 28,
                ColumnNameDisplay = "Adres - Dış Kapı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRDISKAPINO"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 29,
                ColumnNameDisplay = "Adres - İç Kapı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRICKAPINO"
                    }
                }
            });
            // Id 32 follows Id 29 directly. It reads EVADRKOY, the address Köy column, which is
            // separate from the NUFUS_KOY column of Id 21.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 32,
                ColumnNameDisplay = "Adres - Köy",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVADRKOY"
                    }
                }
            });
            // EVPOSTAKODU is typed DbType.String like every other address field. Any leading zeros
            // in the stored value are not affected by a numeric DbType here.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 33,
                ColumnNameDisplay = "Adres - Posta Kodu",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVPOSTAKODU"
                    }
                }
            });
            // Id 34 reads YABANCIKIMLIKNO from TBLKIMLIK. Like the other TBLKIMLIK entries, it has
            // no filter and no choice setup.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 34,
                ColumnNameDisplay = "Yabancı Kimlik No",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLKIMLIK",
                        ColumnName = "YABANCIKIMLIKNO"
                    }
                }
            });
            // Id 35 reads ESADI from TBLOZLUK as a single column. It is separate from the
            // TBLES_COCUK-based Ids 51 to 58 that appear later.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 35,
                ColumnNameDisplay = "Eş Adı",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "ESADI"
                    }
                }
            });
            // Id 36 is the last entry in the Nüfus category. It pairs BITIRDIGITAHSILI from
            // TBLOZLUK with TAHSILI from filtered TBLSICILGECMIS, and it is Choosable with the
            // single value "-".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 36,
                ColumnNameDisplay = "Tahsili",
                Category = "Personel Nüfus Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "BITIRDIGITAHSILI"
                    },new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "TAHSILI",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    },
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("-")
            });
            // Id 37 starts the Personel Ek Bilgileri-1 category, which runs through Id 50. It
            // reads TBLSICIL, the same table the filter subquery queries, and by the rule above it
            // has no filter text.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 37,
                ColumnNameDisplay = "Ayrılış Kodu",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICIL",
                        ColumnName = "AYRILIS_KODU"
                    }
                }
            });
            // Id 38 pairs with Id 37. Both read TBLSICIL columns with the AYRILIS_ prefix as
            // unfiltered strings.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 38,
                ColumnNameDisplay = "Ayrılış Nedeni",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICIL",
                        ColumnName = "AYRILIS_NEDENI"
                    }
                }
            });
            // Ids 39 and 40 take EVTEL and SAHSICEPTEL from TBLILETISIM. Each has a single
            // unfiltered source and DbType.String.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 39,
                ColumnNameDisplay = "Telefonu",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "EVTEL"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 40,
                ColumnNameDisplay = "Cep Telefonu",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "SAHSICEPTEL"
                    }
                }
            });
            // Id 41 pairs ISMAIL from TBLILETISIM with EMAIL from filtered TBLSICILGECMIS. The two
            // sources of this one field use different column names.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 41,
                ColumnNameDisplay = "E-Posta",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "ISMAIL"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILGECMIS",
                        ColumnName = "EMAIL",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            // Both sources of Id 42 come from the same table, TBLILETISIM: SAHSIMAIL first, then
            // KISISELMAIL. Neither has a filter. This is the only entry whose list holds two
            // columns of one table.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 42,
                ColumnNameDisplay = "Kişisel E-Posta",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "SAHSIMAIL"
                    },
                     new TableColumnModel
                    {
                        TableName = "TBLILETISIM",
                        ColumnName = "KISISELMAIL"
                    },
                }
            });
            // Id 43 puts TBLSICIL.IND_DILEK, with no filter, next to TBLSICILAY.IND_DILEK, with
            // the filter. The column name is the same in both. It is Choosable with the value "H",
            // which Id 45 also uses.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 43,
                ColumnNameDisplay = "İndirim Dilekçesi",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICIL",
                        ColumnName = "IND_DILEK"
                    },
                    new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "IND_DILEK",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });
            // Id 44 is the first entry typed DbType.Byte. Its FirstItemModel is still given the
            // string "0", as are Id 46 (Int16) and Id 47 (Byte). The value passed in is always
            // text, whatever the ColumnType.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 44,
                ColumnNameDisplay = "Eski Hükümlü",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "ESKIHUKUMLU"
                    },
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });
            // Id 45 pairs an unfiltered TBLOZLUK column with a filtered TBLSICILAY column of the
            // same name, GOCMEN. It uses the same single-value "H" choice setup as Id 43.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 45,
                ColumnNameDisplay = "Göçmen",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "GOCMEN"
                    },
                     new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "GOCMEN",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    },
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("H")
            });
            // Id 46 is the only DbType.Int16 entry. It has a single TBLOZLUK source and the "0"
            // first value.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 46,
                ColumnNameDisplay = "Terörle Mücadele Kapsamlı",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int16,
                TableColumnModelList = new List<TableColumnModel>()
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
            // Id 47 has the same shape as Id 45: TBLOZLUK first, then TBLSICILAY with the filter,
            // both with the column SAKATLIK_DRC. It is typed Byte with first value "0".
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 47,
                ColumnNameDisplay = "Sakatlık Derecesi",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Byte,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLOZLUK",
                        ColumnName = "SAKATLIK_DRC"
                    },                     new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "SAKATLIK_DRC",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    },
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("0")
            });
            // Ids 48 to 50 read only from TBLSICILAY. Each therefore has one source, and that
            // source carries the employee filter. They are the only DbType.Int32 entries, and none
            // of them has a FirstItemModel.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 48,
                ColumnNameDisplay = "1. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "DERECE1_YAKIN_SAYISI",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 49,
                ColumnNameDisplay = "2. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "DERECE2_YAKIN_SAYISI",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            // Id 50 finishes the Ek Bilgileri-1 category. It follows the same single filtered
            // TBLSICILAY Int32 pattern as Ids 48 and 49.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 50,
                ColumnNameDisplay = "3. Derece Sakat Yakın",
                Category = "Personel Ek Bilgileri-1",
                ColumnType = DbType.Int32,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLSICILAY",
                        ColumnName = "DERECE3_YAKIN_SAYISI",
                        AnonymousQueryWhereClause = "SICILNO IN (SELECT DISTINCT SICILNO FROM TBLSICIL WHERE OZLUKID = @EmployeeId)"
                    }
                }
            });
            // Id 51 starts the Eş/Çocuk Bilgileri category, which runs through Id 58. Every entry
            // in it reads TBLES_COCUK with no filter text, so these entries carry no @EmployeeId
            // reference.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 51,
                ColumnNameDisplay = "Eş/Çocuk TC Kimlik No",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "MERNISNO"
                    }
                }
            });
            // From here on the list is written as new List<TableColumnModel> without the empty
            // parentheses. In C# both forms build the same empty list before the collection
            // initializer adds its items.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 52,
                ColumnNameDisplay = "Eş/Çocuk Adı",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "ADI"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 53,
                ColumnNameDisplay = "Eş/Çocuk Soyadı",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "SADI"
                    }
                }
            });
            // DTAR is typed DbType.DateTime. It is the only date in this category and the last
            // DateTime entry overall.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 54,
                ColumnNameDisplay = "Eş/Çocuk Doğum Tarihi",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.DateTime,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "DTAR"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 55,
                ColumnNameDisplay = "Eş/Çocuk Doğum Yeri",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "DYER"
                    }
                }
            });
            // Ids 55 to 57 are single TBLES_COCUK string columns with no choice setup. Their
            // column names are short forms such as DYER and ADRES.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 56,
                ColumnNameDisplay = "Eş/Çocuk Adresi",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "ADRES"
                    }
                }
            });
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 57,
                ColumnNameDisplay = "Eş/Çocuk Uyruğu",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "UYRUGU"
                    }
                }
            });
            // Id 58 is the last entry and repeats Id 15's choice setup for TBLES_COCUK.CINSIYET,
            // with the same "E" first value. The trailing comma after FirstItemModel is allowed in
            // C# object initializers.
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel
            {
                Id = 58,
                ColumnNameDisplay = "Eş/Çocuk Cinsiyeti",
                Category = "Eş/Çocuk Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>
                {
                    new TableColumnModel
                    {
                        TableName = "TBLES_COCUK",
                        ColumnName = "CINSIYET"
                    }
                },
                Choosable = true,
                FirstItemModel = new FirstItemModel("E"),
            });
        }
    }
}
