-- Example report service script: the table of report definitions.
CREATE TABLE [dbo].[ReportDefinitions] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Name] [nvarchar](200) NOT NULL,
    [Definition] [nvarchar](max) NULL,
    CONSTRAINT [PK_ReportDefinitions] PRIMARY KEY CLUSTERED ([Id] ASC))
GO
INSERT INTO [dbo].[ReportDefinitions] ([Name]) VALUES (N'Personel listesi')
GO
