-- The export and import sessions and their records, counted by status.
SELECT 'Export' AS Sessions, Status, COUNT(*) AS Number, SUM(Records) AS Records FROM ExportSession GROUP BY Status
UNION ALL
SELECT 'Import', Status, COUNT(*), SUM(Records) FROM ImportSession GROUP BY Status
ORDER BY Sessions, Status
