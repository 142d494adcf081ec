-- The SKU with PLU, barcode or sort name @BC: group, tax rate, and price and last touch per store.
SELECT k.PLU, k.Description, g.Name AS MerchGroup, t.Rate AS TaxRate, s.StoreId, s.Price, s.LastTouched
FROM Sku k LEFT JOIN MerchGroup g ON g.GroupId = k.GroupId LEFT JOIN TaxRate t ON t.TaxCode = k.TaxCode
    LEFT JOIN SkuStore s ON s.PLU = k.PLU
WHERE k.PLU = @BC OR k.SortName LIKE @BC + '%' OR k.PLU IN (SELECT PLU FROM SkuBarcode WHERE Barcode = @BC)
ORDER BY k.PLU, s.StoreId
