-- The external system the selected store database exchanges its data with.
SELECT TOP 1 ExternalSystem FROM OesiSystem
