-- The barcodes holding @BC, with their item.
SELECT b.Barcode, i.PLU, i.Description, i.Price
FROM ItemBarcode b JOIN Item i ON i.PLU = b.PLU
WHERE b.Barcode LIKE '%' + @BC + '%'
ORDER BY b.Barcode
