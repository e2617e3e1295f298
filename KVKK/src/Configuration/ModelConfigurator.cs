/*
 * Prepares the data placeholder model catalog for the selected product. Init builds a default
 * anonymous where clause from the payroll integration's query key. It then creates the
 * configurator for the product type; the instance is not kept, so any effect comes from its
 * constructor. Finally it walks every catalog model. Choosable models that are flagged to load
 * their mask from the database get it through PermissionRepository, and table columns without a
 * where clause receive the default. The repository and the default clause are both set inside
 * Init, so nothing here works before it runs.
 */
using KVKK.Business.Interfaces;
using KVKK.Business.Integration;
using KVKK.DataAccess.Permission;
using KVKK.Lib.Extensions;
using KVKK.Lib.Logger;
using KVKK.Lib.ModelConfigurator;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Enums;

namespace KVKK.Configuration
{
    public static class ModelConfigurator
    {
        private static PermissionRepository _permissionRepository;
        public static string DefaultAnonymousWhereClause { get; private set; }
        public static void Init(ProductTypeEnum productType)
        {
            _permissionRepository = new PermissionRepository();
            // For a query key K, the clause reads "K = @EmployeeId".
            DefaultAnonymousWhereClause = $"{PayrollIntegration.Instance.AnonymousQueryKey} = @EmployeeId";
            // A product type with no matching case skips the product configurator, but model
            // values are still loaded below.
            switch (productType)
            {
                case ProductTypeEnum.DorlevelPayroll:
                    new DorlevelPayrollModelConfigurator();
                    break;
                case ProductTypeEnum.BP:
                    new BPPayrollModelConfigurator();
                    break;
                case ProductTypeEnum.DorlevelHR:
                    new DorlevelHrWithoutIntegrationModelConfigurator();
                    break;
                case ProductTypeEnum.TigerHR:
                    new TigerHrWithoutIntegrationModelConfigurator();
                    break;
                case ProductTypeEnum.DorlevelHRWithPayroll:
                    new DorlevelHrWithIntegrationModelConfigurator();
                    break;
                case ProductTypeEnum.TigerHRWithPayroll:
                    new TigerHrWithIntegrationModelConfigurator();
                    break;
            }

            LoadModelValues();
        }

        private static void LoadModelValues()
        {
            foreach(DataPlaceholderModel model in ModelCatalogRepository.Model.GetAll())
            {
                if(model.Choosable && model.FirstItemModel.LoadMaskFromDb)
                {
                    LoadMaskFromDb(model);
                }

                foreach(TableColumnModel item in model.TableColumnModelList)
                {
                    // Only columns without a clause receive the default, so clauses already set
                    // are kept.
                    if(item.AnonymousQueryWhereClause.NotAssigned())
                    {
                        item.AnonymousQueryWhereClause = DefaultAnonymousWhereClause;
                    }
                }
            }
        }


        private static void LoadMaskFromDb(DataPlaceholderModel model)
        {
            string maskVal = _permissionRepository.GetAnonymousMask(model.FirstItemModel);
            // A null mask marks the model to skip anonymization and leaves its existing Mask
            // unchanged.
            if (maskVal == null)
            {
                model.SkipAnonymization = true;
                Logger._log.Info($"Veritabanında {model.FirstItemModel.TableName} tablosundaki {model.FirstItemModel.ColumnName} kolonundan null deger döndügü icin {model.Id} Id'li model skipped olarak isaretlendi.");
                return;
            }
            model.FirstItemModel.Mask = maskVal;
        }
    }
}
