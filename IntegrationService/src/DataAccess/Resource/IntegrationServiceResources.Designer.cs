namespace IntegrationService.DataAccess.Resource
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class IntegrationServiceResources
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IntegrationServiceResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IntegrationService.DataAccess.Resource.IntegrationServiceResources", typeof(IntegrationServiceResources).Assembly);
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
        ///   Looks up a localized string similar to Update IS_EMPLOYEE set IS_ACTIVE = 0
        ///
        ///Update IS_EMPLOYEE 
        ///set 
        ///	IS_ACTIVE = 1
        ///where
        ///	CV_TIP = 'C' AND
        ///	INTEGRATORREF = '4'
        ///
        ///
        ///insert into IS_EMPLOYEE
        ///(PERSONELID,COMPANYID,NAME,MIDDLENAME,LASTNAME,IDENTITYNO,REGISTRYNO,CODE,DEPARTMENTID,
        ///DEPARTMENTUNITID,PERSONELJOBID,PERSONELTITLEID,BIRTHDATE,BIRTHPLACE,SEX,CIVILSTATUS,
        ///BLOODGROUP,EDUCATIONSTATUS,RECRUITMENTDATE,RELEASEDATE,MOBILEPHONE,OFFICEPHONE,HOME [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string InitialLoadScript_BP_Payroll {
            get {
                return ResourceManager.GetString("InitialLoadScript_BP_Payroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update IS_EMPLOYEE set IS_ACTIVE = 0
        ///
        ///Update IS_EMPLOYEE 
        ///set 
        ///	IS_ACTIVE = 1
        ///where
        ///	CV_TIP = &apos;C&apos; AND
        ///	INTEGRATORREF = &apos;4&apos;
        ///
        ///
        ///insert into IS_EMPLOYEE
        ///(PERSONELID,COMPANYID,NAME,MIDDLENAME,LASTNAME,IDENTITYNO,REGISTRYNO,CODE,DEPARTMENTID,
        ///DEPARTMENTUNITID,PERSONELJOBID,PERSONELTITLEID,BIRTHDATE,BIRTHPLACE,SEX,CIVILSTATUS,
        ///BLOODGROUP,EDUCATIONSTATUS,RECRUITMENTDATE,RELEASEDATE,MOBILEPHONE,OFFICEPHONE,HOME [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string InitialLoadScript_BP_Payroll_Passive {
            get {
                return ResourceManager.GetString("InitialLoadScript_BP_Payroll_Passive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update IS_EMPLOYEE set IS_ACTIVE = 0
        ///Update IS_EMPLOYEE 
        ///set 
        ///	IS_ACTIVE = 1
        ///where
        ///	CV_TIP = &apos;C&apos; AND
        ///	INTEGRATORREF = &apos;4&apos;
        ///insert into IS_EMPLOYEE
        ///(PERSONELID,COMPANYID,NAME,MIDDLENAME,LASTNAME,IDENTITYNO,REGISTRYNO,CODE,DEPARTMENTID,
        ///DEPARTMENTUNITID,PERSONELJOBID,PERSONELTITLEID,BIRTHDATE,BIRTHPLACE,SEX,CIVILSTATUS,
        ///BLOODGROUP,EDUCATIONSTATUS,RECRUITMENTDATE,RELEASEDATE,MOBILEPHONE,OFFICEPHONE,HOMEPHONE,
        ///EMAIL,ADDRESS,PERSONALEMAIL,IS_ACTIVE,DILI,FIR [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string InitialLoadScript_LogoWithEntegration {
            get {
                return ResourceManager.GetString("InitialLoadScript_LogoWithEntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update IS_EMPLOYEE set IS_ACTIVE = 0
        ///Update IS_EMPLOYEE 
        ///set 
        ///	IS_ACTIVE = 1
        ///where
        ///	CV_TIP = &apos;C&apos; AND
        ///	INTEGRATORREF = &apos;4&apos;
        ///insert into IS_EMPLOYEE
        ///(PERSONELID,COMPANYID,LOCATIONID,NAME,LASTNAME,IDENTITYNO,REGISTRYNO,CODE,DEPARTMENTID,
        ///         DEPARTMENTUNITID,PERSONELJOBID,PERSONELTITLEID,BIRTHDATE,SEX,CIVILSTATUS,RECRUITMENTDATE,RELEASEDATE,
        ///         MOBILEPHONE,BIRTHPLACE,ADDRESS,mail,EMAIL,PERSONALEMAIL,IS_ACTIVE
        ///         )
        ///Select CH_GROUP_CODE COLLATE DATABASE_DEFAULT AS CODE,
        ///       ([CH_NAME] COLLATE DATABASE_DEFAULT) AS NAME,
        ///       ([CH_MIDDLENAME] COLLATE DATABASE_DEFAULT ) AS LASTNAME,
        ///       ([CH_TCKN] COLLATE DATABASE_DEFAULT ) AS IDENTITYNO,
        ///       ([CH_TKSNO] COLLATE DATABASE_DEFAULT ) AS REGISTRYNO,
        ///       ([CH_DEPARTMENT] COLLATE DATABASE_DEFAULT ) AS DEPARTMENTID,
        ///	  ([CH_TAX_OFFICE] COLLATE DATABASE_DEFAULT ) AS DEPARTMENTUNITID,
        ///       ([CH_OCCUPATIONAL_T [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string InitialLoadScript_DorlevelWithEntegration {
            get {
                return ResourceManager.GetString("InitialLoadScript_DorlevelWithEntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert into IS_EMPLOYEE (PERSONELID,COMPANYID,NAME,MIDDLENAME,LASTNAME,IDENTITYNO,REGISTRYNO,CODE,DEPARTMENTID,
        ///DEPARTMENTUNITID,PERSONELJOBID,PERSONELTITLEID,BIRTHDATE,BIRTHPLACE,SEX,CIVILSTATUS,BLOODGROUP,EDUCATIONSTATUS,
        ///RECRUITMENTDATE,RELEASEDATE,MOBILEPHONE,OFFICEPHONE,HOMEPHONE,EMAIL,ADDRESS,PERSONALEMAIL,IS_ACTIVE,INTEGRATORREF,DUTYID
        ///)...
        /// </summary>
        internal static string InitialLoadScript_WithoutEntegration {
            get {
                return ResourceManager.GetString("InitialLoadScript_WithoutEntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create View IS_EMPLOYEE as
        ///
        ///Select OZEL_KOD1 COLLATE DATABASE_DEFAULT AS PERSONELID,
        ///	ADI COLLATE DATABASE_DEFAULT  AS NAME,
        ///	SOYADI COLLATE DATABASE_DEFAULT AS LASTNAME,
        ///	KIMLIKNR COLLATE DATABASE_DEFAULT AS IDENTITYNO,
        ///	SIRANO  AS CODE,
        ///	BIRIM COLLATE DATABASE_DEFAULT AS DEPARTMENTUNITID,
        ///	GOREV COLLATE DATABASE_DEFAULT AS PERSONELJOBID,
        ///	DOGUMTARIHI AS BIRTHDATE,
        ///	DOGUMYERI COLLATE DATABASE_DEFAULT AS BIRTHPLACE,
        ///	CINSIYET COLLATE DATABASE_DEFAULT AS SEX,
        ///	MEDENIHAL COLLATE DATABASE_DEFAULT AS CIVILSTATUS,
        ///	KANGRUBU COLLATE DATABASE_DEFAULT AS BLOODGROUP,
        ///	OGRENIMDURUM COLLATE DATABASE_DEFAULT AS EDUCATIONSTATUS,
        ///  [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Scripts {
            get {
                return ResourceManager.GetString("SH_Scripts", resourceCulture);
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
        ///		'LOGO' AS COMPANYNAME,
        ///		SOCSECNO AS SocialSecurityNumber,
        ///	    RTRIM((ADDRESS1 + ' ' + ADDRESS2 + ' ' + ADDRESS3 + ' ' + ADDRESS4)) AS [ADDRESS],
        ///		TELNR1 AS Telephone,
        ///		TAXNR AS TaxNumber,
        ///		FAXNR AS Fax,
        ///		--TIPI AS MailAddress,
        ///		WEB AS WebSite,
        ///		TAXOFF AS TaxOffice,
        ///		PACK AS DangerClass
        ///FROM LG_XXX_FRM
        ///WHERE PACK &gt; 0 
        ///AND TITLE NOT LIKE &apos;%SUBCONTRACTOR%&apos;;
        ///
        ///CREATE VIEW [dbo].[IS_SUBCONTRUCTORFIRM]
        ///AS
        ///SELECT NR AS ID, --WORK PLACE ID
        ///	   COMPNAT AS LOCATIONID,--&apos;SUBCONTRUCTOR&apos;
        ///	   SUBSTRING(TITLE,1,CHARINDEX(&apos;S [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views_BP_Payroll {
            get {
                return ResourceManager.GetString("SH_Views_BP_Payroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SET ANSI_NULLS ON
        ///GO
        ///
        ///SET QUOTED_IDENTIFIER ON
        ///GO
        ///
        ///--PROJE ŞİRKETLERİ
        ///IF OBJECT_ID(&apos;[dbo].[IS_PROVIDER]&apos;, &apos;U&apos;) IS NOT NULL
        ///  DROP VIEW [dbo].[IS_PROVIDER]
        ///GO
        ///CREATE VIEW [dbo].[IS_PROVIDER]
        ///AS
        ///SELECT NR AS ID, --WORK PLACE ID
        ///	   COMPNAT AS LOCATIONID,--&apos;PROJECT&apos;
        ///	   SUBSTRING(TITLE,1,CHARINDEX(&apos;DI&apos;,TITLE)-1) AS NAME,
        ///	   TITLE AS TITLE,
        ///	   COMPNAT AS COMPANYID,
        ///	   &apos;LOGO&apos; AS COMPANYNAME,
        ///	   SOCSECNO AS SocialSecurityNumber,
        ///	   RTRIM((ADDRESS1 + &apos; &apos; + ADDRESS2 + &apos; &apos; + ADDRESS3 + &apos; &apos; + ADDRESS4)) AS [ADDRESS],
        ///       TELNR1 AS Telephone,
        ///	   TAXNR AS TaxNumber,
        ///	   FAXNR AS Fax,
        ///	   [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views_Logo {
            get {
                return ResourceManager.GetString("SH_Views_Logo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --PROJE ŞİRKETLERİ
        ///IF OBJECT_ID(&apos;[dbo].[IS_PROVIDER]&apos;, &apos;U&apos;) IS NOT NULL
        ///  DROP VIEW [dbo].[IS_PROVIDER]
        ///GO
        ///
        ///CREATE VIEW [dbo].[IS_PROVIDER]
        ///AS
        ///SELECT CARI_IS_YERI_KODU COLLATE SQL_Latin1_General_CP1254_CI_AS AS LOCATIONID,
        ///       ISYERI_UNVANI COLLATE SQL_Latin1_General_CP1254_CI_AS AS NAME,
        ///       ISYERI_ESKI_GUVENLIK_KOD COLLATE SQL_Latin1_General_CP1254_CI_AS AS CODE,
        ///       ISYERI_UNVANI COLLATE SQL_Latin1_General_CP1254_CI_AS AS TITLE,
        ///       0 AS ID,
        ///       &apos;DORLEVEL&apos; AS COMPANYNAME,
        ///       ISNULL((RTRIM(LTRIM(ADRES.ADRES_ADRES6 COLLATE SQL_Latin1_General_CP1254_CI_AS))) COLLATE SQL_Latin1_General_CP1254_CI_AS, (RTRIM(LTRIM(ADRES.ADRES_ADRES1 COLLATE SQL_Latin1_General_CP1254_CI_AS))) COLLATE SQL_Latin1_General_CP1254_CI_AS) AS [ADDRESS],
        ///       ADRES.ADRES_TEL1 COLLATE SQL_Latin1 [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views_Dorlevel {
            get {
                return ResourceManager.GetString("SH_Views_Dorlevel", resourceCulture);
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
        ///AND TITLE NOT LIKE &apos;%SUBCONTRACTOR%&apos;;
        ///
        ///CREATE VIEW [dbo].[IS_SUBCONTRUCTORFIRM]
        ///AS
        ///SELECT NR AS ID, --WORK PLACE ID
        ///	   COMPNAT AS LOCATIONID,--&apos;SUBCONTRUCTOR&apos;
        ///	   SUBSTRING(TITLE,1,CHARINDEX(&apos;SU [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SH_Views_WithoutEntegration {
            get {
                return ResourceManager.GetString("SH_Views_WithoutEntegration", resourceCulture);
            }
        }
    }
}
