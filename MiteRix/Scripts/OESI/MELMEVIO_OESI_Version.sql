-- The OESI version of the selected store database.
SELECT TOP 1 OesiVersion FROM OesiSystem
