-- Per tax rate: the items using it, and the sales lines and amount sold at it.
SELECT r.TaxCode, r.Rate, r.Description,
    (SELECT COUNT(*) FROM Item i WHERE i.TaxCode = r.TaxCode) AS Items,
    (SELECT COUNT(*) FROM SalesLine l WHERE l.TaxCode = r.TaxCode) AS SalesLines,
    (SELECT SUM(l.Amount) FROM SalesLine l WHERE l.TaxCode = r.TaxCode) AS Amount
FROM TaxRate r
ORDER BY r.TaxCode
