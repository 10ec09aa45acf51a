-- Słowniki w bazie SQL Server: każdy słownik to tabela o nazwie słownika z kolumnami
-- value (identyfikator elementu), name, valuestr - jak elementy plików Slowniki/*.xml.
-- Procedury wołane przez OMDictionaries.CSlownik (ZapiszDoBazy, Usun).

CREATE TABLE [dbo].[priorytety] (
    [value]    INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name]     NVARCHAR(400) NOT NULL,
    [valuestr] NVARCHAR(400) NOT NULL DEFAULT ''
)
GO

CREATE PROCEDURE [dbo].[OM_InsertDictElem] @dict SYSNAME, @name NVARCHAR(400), @valuestr NVARCHAR(400)
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @sql NVARCHAR(MAX) = N'INSERT INTO ' + QUOTENAME(@dict) + N' ([name], [valuestr]) VALUES (@name, @valuestr); SELECT CAST(SCOPE_IDENTITY() AS INT);';
    EXEC sp_executesql @sql, N'@name NVARCHAR(400), @valuestr NVARCHAR(400)', @name, @valuestr;
END
GO

CREATE PROCEDURE [dbo].[OM_UpdateDictElem] @id INT, @dict SYSNAME, @name NVARCHAR(400), @valuestr NVARCHAR(400)
AS
BEGIN
    DECLARE @sql NVARCHAR(MAX) = N'UPDATE ' + QUOTENAME(@dict) + N' SET [name] = @name, [valuestr] = @valuestr WHERE [value] = @id;';
    EXEC sp_executesql @sql, N'@id INT, @name NVARCHAR(400), @valuestr NVARCHAR(400)', @id, @name, @valuestr;
END
GO

CREATE PROCEDURE [dbo].[OM_DeleteDictElem] @dict SYSNAME, @id INT
AS
BEGIN
    DECLARE @sql NVARCHAR(MAX) = N'DELETE FROM ' + QUOTENAME(@dict) + N' WHERE [value] = @id;';
    EXEC sp_executesql @sql, N'@id INT', @id;
END
GO
