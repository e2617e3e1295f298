/*
 * Reads the app settings into AppConfiguration. The database type defaults to 1 when its key is
 * absent, and the work area is copied as is. The product type must match a ProductTypeEnum member,
 * or an exception is thrown before IsInitialized is set.
 */
using KVKK.Lib.Configuration;
using KVKK.Lib.Extensions;
using KVKK.Objects.Enums;
using System;
using System.Configuration;

namespace KVKK.Configuration
{
    public static class AppConfigurator
    {
        public static void Configure()
        {
            // A non-numeric databaseType setting makes Convert.ToInt32 throw a FormatException.
            AppConfiguration.DatabaseTypeInternal = ConfigurationManager.AppSettings["databaseType"] != null ? Convert.ToInt32(ConfigurationManager.AppSettings["databaseType"]) : 1;
            AppConfiguration.WorkArea = ConfigurationManager.AppSettings["workArea"];
            int productTypeVal = ConfigurationManager.AppSettings["productType"].ToInt();
            if (!Enum.IsDefined(typeof(ProductTypeEnum), productTypeVal))
            {
                throw new Exception("Geçersiz ürün tipi. App.config dosyasını kontrol ediniz.");
            }
            AppConfiguration.ProductType = (ProductTypeEnum)productTypeVal;
            AppConfiguration.IsInitialized = true;
        }
    }
}
