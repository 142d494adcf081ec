-- The sales of @Datum per terminal: receipts, first and last receipt time and total.
SELECT StoreId, TerminalId, COUNT(*) AS Receipts, MIN(TransactionDate) AS FirstReceipt,
    MAX(TransactionDate) AS LastReceipt, SUM(Total) AS Total
FROM SalesTransaction
WHERE TransactionDate >= @Datum AND TransactionDate < DATEADD(day, 1, @Datum)
GROUP BY StoreId, TerminalId
ORDER BY StoreId, TerminalId
