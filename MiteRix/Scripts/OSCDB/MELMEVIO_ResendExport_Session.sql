-- Marks the export sessions listed in @FillIn (e.g. "12, 15,17") for resending and reports them.
DECLARE @list varchar(1000), @pos int
CREATE TABLE #Sessions (SessionId int)
SET @list = REPLACE(@FillIn, ' ', '') + ','
WHILE CHARINDEX(',', @list) > 0
BEGIN
    SET @pos = CHARINDEX(',', @list)
    IF @pos > 1
        INSERT INTO #Sessions VALUES (CONVERT(int, LEFT(@list, @pos - 1)))
    SET @list = SUBSTRING(@list, @pos + 1, LEN(@list))
END
UPDATE ExportSession SET Status = 'Resend' WHERE SessionId IN (SELECT SessionId FROM #Sessions)
SELECT SessionId, SessionDate, Status, Records FROM ExportSession
WHERE SessionId IN (SELECT SessionId FROM #Sessions)
ORDER BY SessionId
DROP TABLE #Sessions
