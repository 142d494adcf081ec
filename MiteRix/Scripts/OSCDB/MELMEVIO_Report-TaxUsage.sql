-- Per tax rate: the SKUs using it, and the sales lines and amount sold at it.
SELECT r.TaxCode, r.Rate, r.Description,
    (SELECT COUNT(*) FROM Sku k WHERE k.TaxCode = r.TaxCode) AS Skus,
    (SELECT COUNT(*) FROM SalesLine l WHERE l.TaxCode = r.TaxCode) AS SalesLines,
    (SELECT SUM(l.Amount) FROM SalesLine l WHERE l.TaxCode = r.TaxCode) AS Amount
FROM TaxRate r
ORDER BY r.TaxCode
