-- Stand-in for SQL Server (+ Agent + Browser): the store database WINWA of each instance, run through
-- the stand-in's T-SQL engine at start. Tables, rows and CREATE PROCEDURE name AS ... go here,
-- separated by GO lines where a CREATE PROCEDURE needs a batch of its own.

CREATE TABLE WST00 (Version varchar(20) NOT NULL)
INSERT INTO WST00 VALUES ('7.20')
