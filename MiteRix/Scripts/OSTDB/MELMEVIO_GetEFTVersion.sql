-- The EFT (payment terminal) software version of each terminal.
SELECT StoreId, TerminalId, Description, EFTVersion FROM Terminal ORDER BY StoreId, TerminalId
