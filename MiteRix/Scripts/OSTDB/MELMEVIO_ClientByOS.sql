-- The clients whose number or card number holds @Clt, with their receipts at this Open Store.
SELECT c.ClientId, c.CardNumber, c.LastName, c.FirstName, COUNT(t.TransactionNumber) AS Receipts,
    SUM(t.Total) AS Total, MAX(t.TransactionDate) AS LastVisit
FROM Client c LEFT JOIN SalesTransaction t ON t.ClientId = c.ClientId
WHERE CONVERT(varchar(10), c.ClientId) LIKE '%' + @Clt + '%' OR c.CardNumber LIKE '%' + @Clt + '%'
GROUP BY c.ClientId, c.CardNumber, c.LastName, c.FirstName
ORDER BY c.ClientId
