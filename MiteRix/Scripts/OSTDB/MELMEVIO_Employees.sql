-- The store's employees.
SELECT EmployeeId, Name, Role, Active FROM Employee ORDER BY EmployeeId
