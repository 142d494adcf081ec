-- The barcodes holding @BC, with their SKU.
SELECT b.Barcode, k.PLU, k.Description
FROM SkuBarcode b JOIN Sku k ON k.PLU = b.PLU
WHERE b.Barcode LIKE '%' + @BC + '%'
ORDER BY b.Barcode
