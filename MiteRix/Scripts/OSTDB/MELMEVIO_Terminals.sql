-- The store's terminals.
SELECT StoreId, TerminalId, Description, IPAddress FROM Terminal ORDER BY StoreId, TerminalId
