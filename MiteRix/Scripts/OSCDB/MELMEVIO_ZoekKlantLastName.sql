-- The clients whose last name holds @klant.
SELECT ClientId, CardNumber, LastName, FirstName, City, Points
FROM Client
WHERE LastName LIKE '%' + @klant + '%'
ORDER BY LastName, FirstName
