-- All stores the Open Store knows.
SELECT StoreId, StoreCode, Name, City FROM Store ORDER BY StoreId
