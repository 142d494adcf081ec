-- The Open Store's system id, its store and its machine name.
SELECT s.SystemId, s.StoreId, t.StoreCode, t.Name AS StoreName, s.MachineName
FROM OSSystem s JOIN Store t ON t.StoreId = s.StoreId
