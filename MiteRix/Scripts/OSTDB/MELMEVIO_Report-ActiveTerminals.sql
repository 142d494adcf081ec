-- The terminals with an open session: active or suspended, since when and by whom.
SELECT s.StoreId, s.TerminalId, t.Description, e.Name AS Employee, s.OpenTime,
    CASE WHEN s.Suspended = 1 THEN 'Suspended' ELSE 'Active' END AS State
FROM TerminalSession s JOIN Terminal t ON t.StoreId = s.StoreId AND t.TerminalId = s.TerminalId
    LEFT JOIN Employee e ON e.EmployeeId = s.EmployeeId
WHERE s.CloseTime IS NULL
ORDER BY s.StoreId, s.TerminalId
