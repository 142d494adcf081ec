-- The item with PLU, barcode or sort name @BC with all its merchandise groups (MerchAncestor).
SELECT i.PLU, i.Description, a.Depth, g.GroupId, g.Name AS MerchGroup
FROM Item i JOIN MerchAncestor a ON a.GroupId = i.GroupId JOIN MerchGroup g ON g.GroupId = a.AncestorId
WHERE i.PLU = @BC OR i.SortName LIKE @BC + '%' OR i.PLU IN (SELECT PLU FROM ItemBarcode WHERE Barcode = @BC)
ORDER BY i.PLU, a.Depth
