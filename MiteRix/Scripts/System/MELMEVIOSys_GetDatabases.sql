-- The databases of the connected server, name first.
SELECT name FROM master.dbo.sysdatabases ORDER BY name
