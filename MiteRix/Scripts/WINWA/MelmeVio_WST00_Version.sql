-- The version of the WinStore database.
SELECT TOP 1 Version FROM WST00
