-- Example report service script: the table of report definitions and its first row, each made only
-- where missing (the setup runs the scripts again on repair and upgrade).
IF OBJECT_ID(N'[dbo].[ReportDefinitions]', N'U') IS NULL CREATE TABLE [dbo].[ReportDefinitions] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Name] [nvarchar](200) NOT NULL,
    [Definition] [nvarchar](max) NULL,
    CONSTRAINT [PK_ReportDefinitions] PRIMARY KEY CLUSTERED ([Id] ASC))
GO
INSERT INTO [dbo].[ReportDefinitions] ([Name]) SELECT N'Personel listesi'
WHERE NOT EXISTS (SELECT 1 FROM [dbo].[ReportDefinitions] WHERE [Name] = N'Personel listesi')
GO
