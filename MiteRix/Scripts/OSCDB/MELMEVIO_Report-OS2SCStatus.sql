-- Per Open Store terminal: the receipts the Store Center received, the last one and its time.
SELECT StoreId, TerminalId, COUNT(*) AS Receipts, MAX(TransactionNumber) AS LastReceipt, MAX(TransactionDate) AS LastReceiptDate
FROM SalesTransaction
GROUP BY StoreId, TerminalId
ORDER BY StoreId, TerminalId
