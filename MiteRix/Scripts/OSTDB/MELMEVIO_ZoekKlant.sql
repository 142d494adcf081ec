-- The clients whose number or card number holds @klant.
SELECT ClientId, CardNumber, LastName, FirstName, City
FROM Client
WHERE CONVERT(varchar(10), ClientId) LIKE '%' + @klant + '%' OR CardNumber LIKE '%' + @klant + '%'
ORDER BY ClientId
