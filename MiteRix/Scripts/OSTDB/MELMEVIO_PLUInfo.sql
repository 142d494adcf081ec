-- The item with PLU, barcode or sort name @BC: its price, tax rate and merchandise group.
SELECT i.PLU, i.Description, i.SortName, i.Price, t.Rate AS TaxRate, g.Name AS MerchGroup
FROM Item i LEFT JOIN TaxRate t ON t.TaxCode = i.TaxCode LEFT JOIN MerchGroup g ON g.GroupId = i.GroupId
WHERE i.PLU = @BC OR i.SortName LIKE @BC + '%' OR i.PLU IN (SELECT PLU FROM ItemBarcode WHERE Barcode = @BC)
ORDER BY i.PLU
