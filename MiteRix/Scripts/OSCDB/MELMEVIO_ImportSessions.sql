-- The imported files, newest first.
SELECT SessionId, FileName, ImportDate, Status, Records FROM ImportSession ORDER BY ImportDate DESC
