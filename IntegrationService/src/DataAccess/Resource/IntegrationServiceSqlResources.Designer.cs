namespace IntegrationService.DataAccess.Resource
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class IntegrationServiceSqlResources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IntegrationServiceSqlResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IntegrationService.DataAccess.Resource.IntegrationServiceSqlResources", typeof(IntegrationServiceSqlResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create View IS_EMPLOYEE as
        ///
        ///Select OZEL_KOD1 COLLATE SQL_Latin1_General_CP1254_CI_AS AS PERSONELID,
        ///	ADI COLLATE SQL_Latin1_General_CP1254_CI_AS AS NAME,
        ///	SOYADI COLLATE SQL_Latin1_General_CP1254_CI_AS AS LASTNAME,
        ///	KIMLIKNR COLLATE SQL_Latin1_General_CP1254_CI_AS AS IDENTITYNO,
        ///	SIRANO AS CODE,
        ///	BIRIM COLLATE SQL_Latin1_General_CP1254_CI_AS AS DEPARTMENTUNITID,
        ///	GOREV COLLATE SQL_Latin1_General_CP1254_CI_AS AS PERSONELJOBID,
        ///	DOGUMTARIHI AS BIRTHDATE,
        ///	DOGUMYERI COLLATE SQL_Latin1_General_CP1254_CI_AS AS BIRTHPLACE,
        ///	CINSIYET COLLATE SQL_Latin1_General_CP1254_CI_AS AS SEX,
        ///	MEDENIHAL COLLATE SQL_Latin1_General_CP1254_CI_AS A [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Scripts {
            get {
                return ResourceManager.GetString("SH_Scripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create View IS_EMPLOYEE as Select OZEL_KOD1 COLLATE SQL_Latin1_General_CP1254_CI_AS AS PERSONELID,
        ///	ADI COLLATE SQL_Latin1_General_CP1254_CI_AS AS NAME,
        ///	SOYADI COLLATE SQL_Latin1_General_CP1254_CI_AS AS LASTNAME,
        ///	KIMLIKNR COLLATE SQL_Latin1_General_CP1254_CI_AS AS IDENTITYNO,
        ///	SIRANO AS CODE,
        ///	BIRIM COLLATE SQL_Latin1_General_CP1254_CI_AS AS DEPARTMENTUNITID,
        ///	GOREV COLLATE SQL_Latin1_General_CP1254_CI_AS AS PERSONELJOBID,
        ///	DOGUMTARIHI AS BIRTHDATE,
        ///	DOGUMYERI COLLATE SQL_Latin1_General_CP1254_CI_AS AS BIRTHPLACE,
        ///	CINSIYET COLLATE SQL_Latin1_General_CP1254_CI_AS AS SEX,
        ///	MEDENIHAL COLLATE SQL_Latin1_General_CP1254_CI_AS AS CIVILSTATUS,
        ///	KANGRUBU COLL [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Test {
            get {
                return ResourceManager.GetString("SH_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CREATE VIEW [dbo].[IS_ACTIVEYEAR]
        ///AS
        ///Select [NR] AS ID,
        ///       [YEAR] ,
        ///	   [NAME] ,
        ///	   [START_USE],
        ///	   [END_USE],
        ///	   [CUST_MIN],
        ///       [CUST_MAX],
        ///       [VNDR_MIN],
        ///       [VNDR_MAX],
        ///       [EPRS_MIN],
        ///       [EPRS_MAX],
        ///       [ACDC_MIN],
        ///       [ACDC_MAX],
        ///       [INWH_MIN],
        ///       [INWH_MAX],
        ///       [GENLEDG_MIN],
        ///       [GENLLEDG_MAX],
        ///       [GRPLEDG_MIN],
        ///       [GRPLEDG_MAX],
        ///  [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views {
            get {
                return ResourceManager.GetString("SH_Views", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create VIEW [dbo].[IS_FIRM]
        ///AS
        ///SELECT NR as ID,
        ///	    COMPNAT as LOCATIONID,
        ///		NAME AS NAME,
        ///		TITLE AS TITLE,
        ///		COMPNAT AS COMPANYID,
        ///		&apos;LOGO&apos; AS COMPANYNAME,
        ///		SOCSECNO AS SocialSecurityNumber,
        ///	    RTRIM((ADDRESS1 + &apos; &apos; + ADDRESS2 + &apos; &apos; + ADDRESS3 + &apos; &apos; + ADDRESS4)) AS [ADDRESS],
        ///		TELNR1 AS Telephone,
        ///		TAXNR AS TaxNumber,
        ///		FAXNR AS Fax,
        ///		--TIPI AS MailAddress,
        ///		WEB AS WebSite,
        ///		TAXOFF AS TaxOffice,
        ///		PACK AS DangerClass
        ///FROM LG_XXX_FRM
        ///WHERE PACK &gt; 0 
        ///AND TITLE NOT LIKE &apos;%SUBCONTRACTOR%&apos;
        ///
        ///CREATE VIEW [dbo].[IS_SUBCONTRUCTORFIRM]
        ///AS
        ///SELECT NR AS ID, --WORK PLACE ID
        ///	   COMPNAT AS LOCATIONID,--&apos;SUBCONTRUCTOR&apos;
        ///	   SUBSTRING(TITLE,1,CHARINDEX(&apos;SU [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views_Logo {
            get {
                return ResourceManager.GetString("SH_Views_Logo", resourceCulture);
            }
        }
    }
}
