-- The lines of the text file @File on the store PC.
DECLARE @cmd varchar(300)
SET @cmd = 'type "' + @File + '"'
EXEC master.dbo.xp_cmdshell @cmd
