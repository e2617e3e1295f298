/*
 * Registers one placeholder model, id 1, in ModelCatalogRepository.Model when an instance is
 * built, linking a string-typed display field to column HITAP of table TBLOZLUK.
 */
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using System;
using System.Collections.Generic;
using System.Data;

namespace KVKK.Lib.ModelConfigurator
{
    public class WithoutIntegrationModelConfigurator: HrModelConfiguratorBase
    {
        public WithoutIntegrationModelConfigurator()
        {
            // Registration runs in the constructor, so each new instance calls Register again.
            Initialize();
        }


        public void Initialize()
        {
            // TABLO:TBLOZLUK
            // ÜNVAN
            ModelCatalogRepository.Model.Register(new DataPlaceholderModel()
            {
                Id = 1,
                ColumnNameDisplay = "Ünvan",
                Category = "Özlük Bilgileri",
                ColumnType = DbType.String,
                TableColumnModelList = new List<TableColumnModel>()
                {
                    new TableColumnModel()
                    {
                        // This list holds exactly one table and column pair for this model.
                        TableName ="TBLOZLUK",
                        ColumnName = "HITAP",
                    }
                }
            });
        }
    }
}
