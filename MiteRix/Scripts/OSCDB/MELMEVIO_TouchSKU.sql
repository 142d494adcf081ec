-- Touches the SKU @BC (PLU or barcode) in the store numbered @StoreCode, so it is sent to that store again.
UPDATE SkuStore SET LastTouched = GETDATE()
WHERE StoreId IN (SELECT StoreId FROM Store WHERE StoreCode = @StoreCode)
    AND (PLU = @BC OR PLU IN (SELECT PLU FROM SkuBarcode WHERE Barcode = @BC))
SELECT t.StoreCode, s.StoreId, s.PLU, s.Price, s.LastTouched
FROM SkuStore s JOIN Store t ON t.StoreId = s.StoreId
WHERE t.StoreCode = @StoreCode AND (s.PLU = @BC OR s.PLU IN (SELECT PLU FROM SkuBarcode WHERE Barcode = @BC))
