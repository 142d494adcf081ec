-- The merchandise groups with their parent group and number of SKUs.
SELECT g.GroupId, g.Name, p.Name AS ParentGroup, (SELECT COUNT(*) FROM Sku k WHERE k.GroupId = g.GroupId) AS Skus
FROM MerchGroup g LEFT JOIN MerchGroup p ON p.GroupId = g.ParentGroupId
ORDER BY g.GroupId
