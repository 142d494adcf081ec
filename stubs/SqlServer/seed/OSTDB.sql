-- Stand-in for SQL Server (+ Agent + Browser): the store database OSTDB of each instance, run through
-- the stand-in's T-SQL engine at start. Tables, rows and CREATE PROCEDURE name AS ... go here,
-- separated by GO lines where a CREATE PROCEDURE needs a batch of its own.

CREATE TABLE OesiSystem (OesiVersion varchar(10) NOT NULL, ExternalSystem varchar(40) NOT NULL)
INSERT INTO OesiSystem VALUES ('2004E', 'StoreCenter')
