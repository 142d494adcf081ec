-- One receipt (@StoreId, @TerminalId, @TransactionNumber): its header, its lines and its tenders.
SELECT StoreId, TerminalId, TransactionNumber, TransactionDate, EmployeeId, ClientId, Total
FROM SalesTransaction
WHERE StoreId = @StoreId AND TerminalId = @TerminalId AND TransactionNumber = @TransactionNumber

SELECT LineNumber, PLU, Quantity, Amount, TaxCode
FROM SalesLine
WHERE StoreId = @StoreId AND TerminalId = @TerminalId AND TransactionNumber = @TransactionNumber
ORDER BY LineNumber

SELECT p.TenderId, t.Description, p.Amount
FROM SalesTender p JOIN Tender t ON t.TenderId = p.TenderId
WHERE p.StoreId = @StoreId AND p.TerminalId = @TerminalId AND p.TransactionNumber = @TransactionNumber
