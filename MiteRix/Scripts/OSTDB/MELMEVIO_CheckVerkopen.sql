-- The sales per day: number of receipts and their total.
SELECT CONVERT(varchar(10), TransactionDate, 120) AS SalesDay, COUNT(*) AS Receipts, SUM(Total) AS Total
FROM SalesTransaction
GROUP BY CONVERT(varchar(10), TransactionDate, 120)
ORDER BY SalesDay
