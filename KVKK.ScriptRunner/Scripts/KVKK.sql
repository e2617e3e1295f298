-- KVKK's own tables (version 1.4.0): consent records with their log, employee documents and the
-- default anonymisation masks. Run once per database by the script manager.
CREATE TABLE [dbo].[KVKK_IZINKAYITLARI](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [OZLUKID] [nvarchar](50) NOT NULL,
    [MODELID] [int] NOT NULL,
    [KATEGORIID] [int] NULL,
    [KISISELVERIIZNI] [bit] NOT NULL,
    [IZINBASTAR] [datetime] NOT NULL,
    [IZINBITTAR] [datetime] NOT NULL,
    [IZINIPTALTAR] [datetime] NULL,
    [ACIKLAMA] [nvarchar](500) NULL,
    [ANONIMLESTIMI] [bit] NOT NULL,
    [ANONIMLESMETARIHI] [datetime] NULL,
    [KAYITYAPAN] [nvarchar](50) NULL,
    [KAYITTARIHI] [datetime] NULL,
    [GUNCELLEMEYAPAN] [nvarchar](50) NULL,
    [GUNCELLEMETARIHI] [datetime] NULL,
    [ANONIMLESTIREN] [nvarchar](50) NULL,
    [WORKAREA] [nvarchar](10) NULL,
    CONSTRAINT [PK_KVKK_IZINKAYITLARI] PRIMARY KEY ([ID])
);
CREATE TABLE [dbo].[KVKK_IZINKAYITLARILOG](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [OZLUKID] [nvarchar](50) NOT NULL,
    [IZINID] [int] NOT NULL,
    [MODELID] [int] NOT NULL,
    [ISLEM] [nvarchar](50) NOT NULL,
    [ISLEMYAPAN] [nvarchar](50) NULL,
    [ISLEMTARIHI] [datetime] NULL,
    CONSTRAINT [PK_KVKK_IZINKAYITLARILOG] PRIMARY KEY ([ID])
);
CREATE TABLE [dbo].[KVKK_DOSYALAR](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [OZLUKID] [nvarchar](50) NOT NULL,
    [DOSYAADI] [nvarchar](255) NOT NULL,
    [DOSYAICERIGI] [varbinary](max) NOT NULL,
    [DOSYAUZANTISI] [nvarchar](20) NULL,
    [ISLEMTARIHI] [datetime] NULL,
    CONSTRAINT [PK_KVKK_DOSYALAR] PRIMARY KEY ([ID])
);
CREATE TABLE [dbo].[KVKK_ANONIMTANIMLAR](
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [MASKEMETIN] [nvarchar](100) NULL,
    [MASKESAYISAL] [int] NOT NULL,
    [MASKETARIH] [datetime] NOT NULL,
    CONSTRAINT [PK_KVKK_ANONIMTANIMLAR] PRIMARY KEY ([ID])
);
GO
INSERT INTO [dbo].[KVKK_ANONIMTANIMLAR] ([MASKEMETIN], [MASKESAYISAL], [MASKETARIH]) VALUES (N'***', 0, '1900-01-01');
GO
