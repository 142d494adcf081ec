-- The terminal sessions that were open on @Datum, and whether they are closed since.
SELECT s.StoreId, s.TerminalId, e.Name AS Employee, s.OpenTime, s.CloseTime,
    CASE WHEN s.CloseTime IS NULL THEN 'Open' ELSE 'Closed' END AS State
FROM TerminalSession s LEFT JOIN Employee e ON e.EmployeeId = s.EmployeeId
WHERE s.OpenTime < DATEADD(day, 1, @Datum) AND (s.CloseTime IS NULL OR s.CloseTime >= @Datum)
ORDER BY s.StoreId, s.TerminalId, s.OpenTime
