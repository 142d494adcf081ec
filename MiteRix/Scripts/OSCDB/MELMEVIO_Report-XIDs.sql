-- The last exchange id (XID) per kind of data exchanged with the external system.
SELECT Kind, LastXID, Updated FROM ExchangeId ORDER BY Kind
