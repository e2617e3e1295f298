-- Report service tables (Dorlevel.Reporting.Contracts mappings): stored reports with their .nrl file,
-- the SSO users allowed to run each report, and the produced outputs. Run by the services setup
-- (ReportServiceScriptsFilesPath, DbSetup's ExecuteReportServiceScripts) on the Dorlevel database, on every
-- install, repair and upgrade: a table that is there already is kept.
IF OBJECT_ID(N'[dbo].[NREPORT]', N'U') IS NULL CREATE TABLE [dbo].[NREPORT] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [NAME] nvarchar(200) NOT NULL,
    [DESCRIPTION] nvarchar(1000) NULL,
    [BYTESOURCE] varbinary(max) NULL,
    [CREATEDATE] datetime NULL,
    CONSTRAINT [PK_NREPORT] PRIMARY KEY CLUSTERED ([ID])
)
GO
IF OBJECT_ID(N'[dbo].[NREPORTUSER]', N'U') IS NULL CREATE TABLE [dbo].[NREPORTUSER] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [REPORTID] int NOT NULL,
    [USERID] int NOT NULL,
    CONSTRAINT [PK_NREPORTUSER] PRIMARY KEY CLUSTERED ([ID])
)
GO
IF OBJECT_ID(N'[dbo].[NREPORTOUTPUT]', N'U') IS NULL CREATE TABLE [dbo].[NREPORTOUTPUT] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [REPORTID] int NULL,
    [REPORTNAME] nvarchar(200) NULL,
    [FILEEXTENSION] nvarchar(20) NULL,
    [DATA] varbinary(max) NULL,
    [CREATEDATE] datetime NULL,
    CONSTRAINT [PK_NREPORTOUTPUT] PRIMARY KEY CLUSTERED ([ID])
)
GO
