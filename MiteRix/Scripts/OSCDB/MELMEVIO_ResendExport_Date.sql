-- Marks the export sessions of the dates in TmpMELMEVIOTool for resending and reports them.
UPDATE ExportSession SET Status = 'Resend'
WHERE CONVERT(varchar(8), SessionDate, 112) IN (SELECT CONVERT(varchar(8), [Date], 112) FROM TmpMELMEVIOTool)
SELECT SessionId, SessionDate, Status, Records FROM ExportSession
WHERE CONVERT(varchar(8), SessionDate, 112) IN (SELECT CONVERT(varchar(8), [Date], 112) FROM TmpMELMEVIOTool)
ORDER BY SessionId
