-- The SKUs with a merchandise fault: an unknown group, no barcode or no store price.
SELECT PLU, Description, 'Unknown group' AS Fault FROM Sku WHERE GroupId NOT IN (SELECT GroupId FROM MerchGroup)
UNION ALL
SELECT PLU, Description, 'No barcode' FROM Sku WHERE PLU NOT IN (SELECT PLU FROM SkuBarcode)
UNION ALL
SELECT PLU, Description, 'No store price' FROM Sku WHERE PLU NOT IN (SELECT PLU FROM SkuStore)
ORDER BY PLU
